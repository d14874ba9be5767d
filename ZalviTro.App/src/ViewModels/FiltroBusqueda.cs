/*
 * Holds the search filter state for the film list: sort order, genre ids and an optional year.
 */
using ZalviTro.App.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZalviTro.SDK;

namespace ZalviTro.App.ViewModels
{
    public class FiltroBusqueda: INotifyPropertyChanged
    {
        public OrdenPeliculas Orden { get; set; }
        List<long> _generos=new List<long>();
        public List<long> Generos
        {
            get { return _generos; }
            set
            {
                _generos = value;
                // Only replacing the whole Generos list raises PropertyChanged. Adding to the
                // existing list, or setting Orden or Anio, notifies no listener.
                OnPropertyChanged("Generos");
            }
        }
        public int? Anio { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
