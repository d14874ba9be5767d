using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZalviTro.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class TemporadaDTO : INotifyPropertyChanged
    {
        private string _nombre;
        private ICollection<EpisodioDTO> _episodioCmds;
        private long _temporadaid;
        private long _peliculaid;
        private int _nroitem;

        public TemporadaDTO()
        {
            EpisodioCmds = new List<EpisodioDTO>();
        }

        public int Numerotemporada => Nroitem;

        [JsonProperty("nombre", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("episodioCmds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<EpisodioDTO> EpisodioCmds
        {
            get { return _episodioCmds; }
            
            set 
            {
                if (_episodioCmds != value)
                {
                    _episodioCmds = value;
                    RaisePropertyChanged();
                }
            }
        }

        [JsonProperty("temporadaid", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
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

        [JsonProperty("nroitem", Required = Required.Always)]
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
        
        public event PropertyChangedEventHandler PropertyChanged;
            
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
