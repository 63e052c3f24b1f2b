/*
 * An empty Xamarin.Forms content page with no content or behaviour.
 */
using Xamarin.Forms;

namespace Complexo.Pages
{
    public class MainPage : ContentPage
    {
    }
}
