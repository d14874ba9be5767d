namespace ZalviTro.SDK
{
	#pragma warning disable // Disable all warnings

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class EpisodioDTO : System.ComponentModel.INotifyPropertyChanged
	{
	    private bool _visitado;
		private long _episodioid;
		private long _temporadaid;
		private System.Guid _guidepisodio;
		private string _nombreepisodio;
		private string _urlposter;
		private string _urlepisodio;
		private int _nroitem;
		private string _pelisplusurl;
		private System.Collections.Generic.ICollection<ServidoresopcionalDTO> _servidoresopcionales;

	    public EpisodioDTO()
	    {
	        Urlepisodio = "-";
	        Urlposter = "-";
	    }

	    public string Color
	    {
	        get
	        {
	            if (Visitado)
	                return "#fff0c7";
	            return "#ffffff";
	        }
	    }

	    public bool Visitado
	    {
	        get { return this._visitado; }
	        set
	        {
	            this._visitado = value;
	            this.RaisePropertyChanged("Visitado");
	            this.RaisePropertyChanged("Color");
	        }
	    }
        
        [Newtonsoft.Json.JsonProperty("episodioid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Episodioid
        {
            get { return _episodioid; }
            set 
            {
                if (_episodioid != value)
                {
                    _episodioid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("temporadaid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Temporadaid
        {
            get { return _temporadaid; }
            set 
            {
                if (_temporadaid != value)
                {
                    _temporadaid = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("guidepisodio", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Guid Guidepisodio
        {
            get { return _guidepisodio; }
            set 
            {
                if (_guidepisodio != value)
                {
                    _guidepisodio = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [Newtonsoft.Json.JsonProperty("nombreepisodio", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Nombreepisodio
        {
            get { return _nombreepisodio; }
            set 
            {
                if (_nombreepisodio != value)
                {
                    _nombreepisodio = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("urlposter", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Urlposter
        {
            get { return _urlposter; }
            set 
            {
                if (_urlposter != value)
                {
                    _urlposter = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("urlepisodio", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Urlepisodio
        {
            get { return _urlepisodio; }
            set 
            {
                if (_urlepisodio != value)
                {
                    _urlepisodio = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        [Newtonsoft.Json.JsonProperty("nroitem", Required = Newtonsoft.Json.Required.Always)]
        public int Nroitem
        {
            get { return _nroitem; }
            set 
            {
                if (_nroitem != value)
                {
                    _nroitem = value;
                    RaisePropertyChanged();
                }
            }
        }

        [Newtonsoft.Json.JsonProperty("pelisplusurl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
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

        [Newtonsoft.Json.JsonProperty("servidoresopcionales", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<ServidoresopcionalDTO> Servidoresopcionales
        {
            get { return _servidoresopcionales; }
            set 
            {
                if (_servidoresopcionales != value)
                {
                    _servidoresopcionales = value;
                    RaisePropertyChanged();
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


    }

	/// <summary>
	/// Información de pagos de un usuario para conocer si se encuentra activo o expirado
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class UserPaymentInfo : System.ComponentModel.INotifyPropertyChanged
	{
	    public string Estado
	    {
	        get
	        {
	            if (!Vigente && !Expirado)
	                return "[POR ACTIVAR]";
	            if (Vigente && !Expirado)
	                return "[ACTIVO]";
	            if (!Vigente && Expirado)
	                return "[EXPIRADO]";

	            return "--";
	        }
	    }

	    public string BackColor
	    {
	        get
	        {
	            if (!Vigente && !Expirado)
	                return "#6ad7d9"; //celes
	            if (Vigente && !Expirado)
	                return "#58c93e"; //green
	            return "#959696"; // gray
	        }
	    }

		private System.Guid _identificador;
		private System.DateTime _fechaRegistro;
		private System.DateTime _fechaInicio;
		private System.DateTime _fechaFin;
		private double _total;
		private string _braintreeId;
		private string _type;
		private string _moneda;
		private bool _vigente;
		private bool _expirado;
		private int _diasRestantes;

        [Newtonsoft.Json.JsonProperty("identificador", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Guid Identificador
		{
			get { return _identificador; }
			set 
			{
				if (_identificador != value)
				{
					_identificador = value;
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

        [Newtonsoft.Json.JsonProperty("fechaInicio", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime FechaInicio
		{
			get { return _fechaInicio; }
			set 
			{
				if (_fechaInicio != value)
				{
					_fechaInicio = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("fechaFin", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime FechaFin
		{
			get { return _fechaFin; }
			set 
			{
				if (_fechaFin != value)
				{
					_fechaFin = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("total", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public double Total
		{
			get { return _total; }
			set 
			{
				if (_total != value)
				{
					_total = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("braintreeId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string BraintreeId
		{
			get { return _braintreeId; }
			set 
			{
				if (_braintreeId != value)
				{
					_braintreeId = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Type
		{
			get { return _type; }
			set 
			{
				if (_type != value)
				{
					_type = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("moneda", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Moneda
		{
			get { return _moneda; }
			set 
			{
				if (_moneda != value)
				{
					_moneda = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("vigente", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Vigente
		{
			get { return _vigente; }
			set 
			{
				if (_vigente != value)
				{
					_vigente = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("expirado", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool Expirado
		{
			get { return _expirado; }
			set 
			{
				if (_expirado != value)
				{
					_expirado = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("diasRestantes", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int DiasRestantes
		{
			get { return _diasRestantes; }
			set 
			{
				if (_diasRestantes != value)
				{
					_diasRestantes = value;
					RaisePropertyChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
		protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Representa el historial de busquedas realizadas.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class HistorialbusquedaDTO : System.ComponentModel.INotifyPropertyChanged
	{
	    public string Hace
	    {
	        get
	        {
	            System.TimeSpan ts = System.DateTime.Now - Fechabusqueda;

	            return $"{ts.Days}D {ts.Hours}H {ts.Minutes}M";
	        }
	    }

		private long _busquedaid;
		private string _criterio;
		private System.DateTime _fechabusqueda;
		private int _hallazgos;
		private int? _paginaindex;

        [Newtonsoft.Json.JsonProperty("busquedaid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Busquedaid
		{
			get { return _busquedaid; }
			set 
			{
				if (_busquedaid != value)
				{
					_busquedaid = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("criterio", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Criterio
		{
			get { return _criterio; }
			set 
			{
				if (_criterio != value)
				{
					_criterio = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("fechabusqueda", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime Fechabusqueda
		{
			get { return _fechabusqueda; }
			set 
			{
				if (_fechabusqueda != value)
				{
					_fechabusqueda = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("hallazgos", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Hallazgos
		{
			get { return _hallazgos; }
			set 
			{
				if (_hallazgos != value)
				{
					_hallazgos = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("paginaindex", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? Paginaindex
		{
			get { return _paginaindex; }
			set 
			{
				if (_paginaindex != value)
				{
					_paginaindex = value;
					RaisePropertyChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
		protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Registra los errores no manejados del programa.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class ErrorDTO : System.ComponentModel.INotifyPropertyChanged
	{
	    public string Hace
	    {
	        get
	        {
	            System.TimeSpan ts = System.DateTime.Now - Fechahora;

	            return $"{ts.Days}D {ts.Hours}H {ts.Minutes}M";
	        }
	    }

		private long _errorid;
		private string _requestip;
		private System.DateTime _fechahora;
		private string _exception;

        [Newtonsoft.Json.JsonProperty("errorid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Errorid
		{
			get { return _errorid; }
			set 
			{
				if (_errorid != value)
				{
					_errorid = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("requestip", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Requestip
		{
			get { return _requestip; }
			set 
			{
				if (_requestip != value)
				{
					_requestip = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("fechahora", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime Fechahora
		{
			get { return _fechahora; }
			set 
			{
				if (_fechahora != value)
				{
					_fechahora = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("exception", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Exception
		{
			get { return _exception; }
			set 
			{
				if (_exception != value)
				{
					_exception = value;
					RaisePropertyChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
		protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Registra la actividad del programa.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class LoggerDTO : System.ComponentModel.INotifyPropertyChanged
	{
	    public string Hace
	    {
	        get
	        {
	            System.TimeSpan ts = System.DateTime.Now - Fechahora;

	            return $"{ts.Days}D {ts.Hours}H {ts.Minutes}M";
	        }
	    }

	    public string CodPais { get; set; }
	    public string OperadorMovil { get; set; }

		private long _logid;
		private System.DateTime _fechahora;
		private string _requestip;
		private string _controller;
		private string _method;
		private string _jsonparameter;
		private string _videoReferencia;

        [Newtonsoft.Json.JsonProperty("logid", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public long Logid
		{
			get { return _logid; }
			set 
			{
				if (_logid != value)
				{
					_logid = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("fechahora", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime Fechahora
		{
			get { return _fechahora; }
			set 
			{
				if (_fechahora != value)
				{
					_fechahora = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("requestip", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Requestip
		{
			get { return _requestip; }
			set 
			{
				if (_requestip != value)
				{
					_requestip = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("controller", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Controller
		{
			get { return _controller; }
			set 
			{
				if (_controller != value)
				{
					_controller = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("method", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Method
		{
			get { return _method; }
			set 
			{
				if (_method != value)
				{
					_method = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("jsonparameter", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Jsonparameter
		{
			get { return _jsonparameter; }
			set 
			{
				if (_jsonparameter != value)
				{
					_jsonparameter = value;
					RaisePropertyChanged();
				}
			}
		}

        [Newtonsoft.Json.JsonProperty("videoReferencia", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string VideoReferencia
		{
			get { return _videoReferencia; }
			set 
			{
				if (_videoReferencia != value)
				{
					_videoReferencia = value;
					RaisePropertyChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
		protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Videos visitados por usuarios.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
	public class VideoVisitadoDTO : System.ComponentModel.INotifyPropertyChanged
	{
	    public string Hace
	    {
	        get
	        {
	            System.TimeSpan ts = System.DateTime.Now - FechaVisita;

	            return $"{ts.Days}D {ts.Hours}H {ts.Minutes}M";
	        }
	    }

		private System.DateTime _fechaVisita;
		private System.Guid _guid;
		private string _descripcion;

        [Newtonsoft.Json.JsonProperty("fechaVisita", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTime FechaVisita
		{
			get { return _fechaVisita; }
			set 
			{
				if (_fechaVisita != value)
				{
					_fechaVisita = value;
					RaisePropertyChanged();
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

        [Newtonsoft.Json.JsonProperty("descripcion", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Descripcion
		{
			get { return _descripcion; }
			set 
			{
				if (_descripcion != value)
				{
					_descripcion = value;
					RaisePropertyChanged();
				}
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
		protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	#pragma warning restore  // Enable all warnings

}
