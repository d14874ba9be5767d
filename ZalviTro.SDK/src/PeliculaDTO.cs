using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace ZalviTro.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class PeliculaDTO : BaseModel, INotifyPropertyChanged
    {
        private string _generos;
        private ICollection<long> _generosIds;
        private ICollection<TemporadaDTO> _temporadas;
        private ICollection<ServidoresopcionalDTO> _servidoresOpcionales;
        private string _top;
        private long _peliculaid;
        private string _titulooriginal;
        private string _titulolatino;
        private string _otrotitulo;
        private DateTime _fechaestreno;
        private int _duracion;
        private string _pais;
        private string _sinopsis;
        private string _urlimagenportada;
        private double _calificacion;
        private string _urlvideo;
        private string _urltrailer;
        private bool? _destacado;
        private DateTime? _fecharegistro;
        private bool? _reportelinkcaido;
        private DateTime? _fechareporte;
        private int? _anio;
        private Guid? _guidpelicula;
        private bool? _esserie;
        private bool? _esanime;
        private bool _nopublico;
        private string _pelisplusurl;
        private string _urlimagendestacada;
        private bool? _permitirsubscripcion;
        private string _esplayid;
        private bool? _librederechos;
        private int? _reproducciones;

        public PeliculaDTO()
        {
            Temporadas = new List<TemporadaDTO>();
            ServidoresOpcionales = new List<ServidoresopcionalDTO>();
        }

        public Tipo Tipo
        {
            get
            {
                return !Esserie.HasValue || !Esserie.Value
                    ? Tipo.Pelicula
                    : Tipo.Serie;
            }
        }

        public bool TieneTrailer
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Urltrailer);
            }
        }

        public long[] IdGeneros { get; set; }
        public bool DeBajaPorDMCA { get; set; }

        [JsonProperty("generos", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Generos
        {
            get { return _generos; }
            
            set 
            {
                if (_generos != value)
                {
                    _generos = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("generosIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<long> GenerosIds
        {
            get { return _generosIds; }
            
            set 
            {
                if (_generosIds != value)
                {
                    _generosIds = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("temporadaCmds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<TemporadaDTO> Temporadas
        {
            get { return _temporadas; }
            
            set 
            {
                if (_temporadas != value)
                {
                    _temporadas = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("servidoresOpcionales", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ServidoresopcionalDTO> ServidoresOpcionales
        {
            get { return _servidoresOpcionales; }
            
            set 
            {
                if (_servidoresOpcionales != value)
                {
                    _servidoresOpcionales = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("top", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Top
        {
            get { return _top; }
            
            set 
            {
                if (_top != value)
                {
                    _top = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("peliculaid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long Peliculaid
        {
            get { return _peliculaid; }
            
            set 
            {
                if (_peliculaid != value)
                {
                    _peliculaid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("titulooriginal", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Titulooriginal
        {
            get { return _titulooriginal; }
            
            set 
            {
                if (_titulooriginal != value)
                {
                    _titulooriginal = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("titulolatino", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Titulolatino
        {
            get { return _titulolatino; }
            
            set 
            {
                if (_titulolatino != value)
                {
                    _titulolatino = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("otrotitulo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Otrotitulo
        {
            get { return _otrotitulo; }
            
            set 
            {
                if (_otrotitulo != value)
                {
                    _otrotitulo = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fechaestreno", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public DateTime Fechaestreno
        {
            get { return _fechaestreno; }
            
            set 
            {
                if (_fechaestreno != value)
                {
                    _fechaestreno = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("duracion", Required = Required.Always)]
        public int Duracion
        {
            get { return _duracion; }
            
            set 
            {
                if (_duracion != value)
                {
                    _duracion = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("pais", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Pais
        {
            get { return _pais; }
            
            set 
            {
                if (_pais != value)
                {
                    _pais = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("sinopsis", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Sinopsis
        {
            get { return _sinopsis; }
            
            set 
            {
                if (_sinopsis != value)
                {
                    _sinopsis = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("urlimagenportada", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Urlimagenportada
        {
            get { return _urlimagenportada; }
            
            set 
            {
                if (_urlimagenportada != value)
                {
                    _urlimagenportada = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("calificacion", Required = Required.Always)]
        public double Calificacion
        {
            get { return _calificacion; }
            
            set 
            {
                if (_calificacion != value)
                {
                    _calificacion = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("urlvideo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Urlvideo
        {
            get { return _urlvideo; }
            
            set 
            {
                if (_urlvideo != value)
                {
                    _urlvideo = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("urltrailer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Urltrailer
        {
            get { return _urltrailer; }
            
            set 
            {
                if (_urltrailer != value)
                {
                    _urltrailer = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("destacado", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Destacado
        {
            get { return _destacado; }
            
            set 
            {
                if (_destacado != value)
                {
                    _destacado = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fecharegistro", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Fecharegistro
        {
            get { return _fecharegistro; }
            
            set 
            {
                if (_fecharegistro != value)
                {
                    _fecharegistro = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("reportelinkcaido", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Reportelinkcaido
        {
            get { return _reportelinkcaido; }
            
            set 
            {
                if (_reportelinkcaido != value)
                {
                    _reportelinkcaido = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("fechareporte", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Fechareporte
        {
            get { return _fechareporte; }
            
            set 
            {
                if (_fechareporte != value)
                {
                    _fechareporte = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("anio", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Anio
        {
            get { return _anio; }
            
            set 
            {
                if (_anio != value)
                {
                    _anio = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("guidpelicula", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Guidpelicula
        {
            get { return _guidpelicula; }
            
            set 
            {
                if (_guidpelicula != value)
                {
                    _guidpelicula = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("esserie", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Esserie
        {
            get { return _esserie; }
            
            set 
            {
                if (_esserie != value)
                {
                    _esserie = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("esanime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Esanime
        {
            get { return _esanime; }
            
            set 
            {
                if (_esanime != value)
                {
                    _esanime = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("nopublico", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool Nopublico
        {
            get { return _nopublico; }
            
            set 
            {
                if (_nopublico != value)
                {
                    _nopublico = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("pelisplusurl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Pelisplusurl
        {
            get { return _pelisplusurl; }
            
            set 
            {
                if (_pelisplusurl != value)
                {
                    _pelisplusurl = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("urlimagendestacada", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Urlimagendestacada
        {
            get { return _urlimagendestacada; }
            
            set 
            {
                if (_urlimagendestacada != value)
                {
                    _urlimagendestacada = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("permitirsubscripcion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Permitirsubscripcion
        {
            get { return _permitirsubscripcion; }
            
            set 
            {
                if (_permitirsubscripcion != value)
                {
                    _permitirsubscripcion = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("esplayid", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Esplayid
        {
            get { return _esplayid; }
            
            set 
            {
                if (_esplayid != value)
                {
                    _esplayid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("librederechos", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Librederechos
        {
            get { return _librederechos; }
            
            set 
            {
                if (_librederechos != value)
                {
                    _librederechos = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("reproducciones", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Reproducciones
        {
            get { return _reproducciones; }
            
            set 
            {
                if (_reproducciones != value)
                {
                    _reproducciones = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
            
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
