using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace ZalviTro.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class PeliculaPreviewDTO : INotifyPropertyChanged
    {
        private Guid _guid;
        private Uri _urlFoto;
        private double _calificacion;
        private string _sinopsis;
        private DateTime _fechaEmision;
        private string _titulo;
        private long _peliculaId;
        private int _scoreFilter;
        private bool _libreDerechos;

        public double PuntajeResumido
        {
            get { return Calificacion * 5 / 10; }
        }

        public DateTime FechaMarcadoFav { get; set; }

        [JsonProperty("guid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Guid Guid
        {
            get { return _guid; }
            
            set 
            {
                if (_guid != value)
                {
                    _guid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("urlFoto", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Uri UrlFoto
        {
            get { return _urlFoto; }
            
            set 
            {
                if (_urlFoto != value)
                {
                    _urlFoto = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("calificacion", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("sinopsis", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("fechaEmision", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            
            set 
            {
                if (_fechaEmision != value)
                {
                    _fechaEmision = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("titulo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Titulo
        {
            get { return _titulo; }
            
            set 
            {
                if (_titulo != value)
                {
                    _titulo = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("peliculaId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public long PeliculaId
        {
            get { return _peliculaId; }
            
            set 
            {
                if (_peliculaId != value)
                {
                    _peliculaId = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("scoreFilter", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int ScoreFilter
        {
            get { return _scoreFilter; }
            
            set 
            {
                if (_scoreFilter != value)
                {
                    _scoreFilter = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("libreDerechos", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool LibreDerechos
        {
            get { return _libreDerechos; }
            
            set 
            {
                if (_libreDerechos != value)
                {
                    _libreDerechos = value;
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
