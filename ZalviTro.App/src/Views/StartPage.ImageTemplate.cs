/*
 * Builds a list-item template that shows each item's photo, loaded through a cached image, inside
 * a rounded frame.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace ZalviTro.App.Views
{
	public partial class StartPage
	{
		private DataTemplate CrearPlantillaImagen()
		{
			return new DataTemplate(() =>
			{
				var imagen = new CachedImage
				{
					Aspect = Aspect.AspectFill,
					RetryCount = 3,
					HeightRequest = 112
				};

				// Transformations come from the page element named "ParentPage", not from the
				// item, so every cell shares the same transformations.
				imagen.SetBinding(CachedImage.TransformationsProperty,
					new Binding("Transformations", source: this.FindByName("ParentPage")));
				// Unlike the line above, this binds to each item's own UrlFoto.
				imagen.SetBinding(CachedImage.SourceProperty, "UrlFoto");

				return new StackLayout
				{
					Children =
					{
						new Frame
						{
							Margin = 5,
							Padding = 0,
							BorderColor = Color.Transparent,
							CornerRadius = 10,
							Content = new StackLayout
							{
								Children =
								{
									imagen
								}
							}
						}
					}
				};
			});
		}
	}
}
