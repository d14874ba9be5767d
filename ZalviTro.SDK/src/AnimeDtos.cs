namespace ZalviTro.SDK
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class AnimePeviewDto : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Guid _guid;
        private string _titulo;
        private System.DateTime _fechaEstreno;
        private double _calificacion;
        private System.Uri _urlFoto;
        private string _categoria;
        private double _nroCapitulo;
        private long _peliculaid;
        private bool _enEmision;
        private System.DateTime _fechaRegistro;
        private int _scoreFilter;


        public System.DateTime FechaMarcadoFav { get; set; }

        public string CategoriaColor
        {
            get
            {
                switch (this.Categoria)
                {
                    case "Anime":
                        return "#65d0e6";
                    case "Película":
                        return "#eb7f67";
                    case "Especial":
                        return "#a066e3";
                    case "OVA":
                        return "#e8b66b";
                    default:
                        return "#000000";
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("guid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Guid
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

        [Newtonsoft.Json.JsonProperty("titulo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        [Newtonsoft.Json.JsonProperty("fechaEstreno", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime FechaEstreno
        {
            get { return _fechaEstreno; }

            set
            {
                if (_fechaEstreno != value)
                {
                    _fechaEstreno = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("calificacion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        [Newtonsoft.Json.JsonProperty("urlFoto", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Uri UrlFoto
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

        [Newtonsoft.Json.JsonProperty("categoria", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Categoria
        {
            get { return _categoria; }

            set
            {
                if (_categoria != value)
                {
                    _categoria = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("nroCapitulo", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double NroCapitulo
        {
            get { return _nroCapitulo; }

            set
            {
                if (_nroCapitulo != value)
                {
                    _nroCapitulo = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("peliculaid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        [Newtonsoft.Json.JsonProperty("enEmision", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool EnEmision
        {
            get { return _enEmision; }

            set
            {
                if (_enEmision != value)
                {
                    _enEmision = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("fechaRegistro", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTime FechaRegistro
        {
            get { return _fechaRegistro; }

            set
            {
                if (_fechaRegistro != value)
                {
                    _fechaRegistro = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("scoreFilter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

namespace ZalviTro.SDK
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class RelacionadosDTO : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Guid? _peliculaRelacionadaGuid;
        private long _relacionid;
        private string _tipo;
        private string _relacion;
        private int? _jikanid;
        private string _nombre;
        private string _url;
        private long? _peliculaid;
        public string DescripcionCompleta { get { return this.Tipo + " | " + this.Relacion + " | " + this.Nombre; } }

        [Newtonsoft.Json.JsonProperty("peliculaRelacionadaGuid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid? PeliculaRelacionadaGuid
        {
            get { return _peliculaRelacionadaGuid; }

            set
            {
                if (_peliculaRelacionadaGuid != value)
                {
                    _peliculaRelacionadaGuid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("relacionid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Relacionid
        {
            get { return _relacionid; }

            set
            {
                if (_relacionid != value)
                {
                    _relacionid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("tipo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Tipo
        {
            get { return _tipo; }

            set
            {
                if (_tipo != value)
                {
                    _tipo = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("relacion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Relacion
        {
            get { return _relacion; }

            set
            {
                if (_relacion != value)
                {
                    _relacion = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("jikanid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? Jikanid
        {
            get { return _jikanid; }

            set
            {
                if (_jikanid != value)
                {
                    _jikanid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("nombre", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Nombre
        {
            get { return _nombre; }

            set
            {
                if (_nombre != value)
                {
                    _nombre = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("url", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Url
        {
            get { return _url; }

            set
            {
                if (_url != value)
                {
                    _url = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("peliculaid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? Peliculaid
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
