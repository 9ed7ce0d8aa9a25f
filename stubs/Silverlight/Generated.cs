// Stands in for what Silverlight's XAML compiler generates from App.xaml and MainPage.xaml: InitializeComponent,
// the named elements that the code uses, and the handlers hooked as the XAML names them.
namespace GeoSearch
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class App : Application
    {
        /// <summary>
        /// Empty here, unlike the generated one, which loads App.xaml.
        /// </summary>
        public void InitializeComponent()
        {
        }
    }

    public partial class MainPage : UserControl
    {
        internal TextBox txtPlace;
        internal Button btnSearch;
        internal Label lblNoOfRows;
        internal BusyIndicator biSearch;
        internal ListBox lstSearchResult;

        public void InitializeComponent()
        {
            this.txtPlace = new TextBox();
            this.txtPlace.KeyDown += this.txtPlace_KeyDown;
            this.btnSearch = new Button();
            this.btnSearch.Click += this.btnCallService_Click;
            this.lblNoOfRows = new Label();
            this.biSearch = new BusyIndicator();
            this.lstSearchResult = new ListBox();
            this.lstSearchResult.ItemTemplate = item => ((GeoDetail)item).name + ", " + ((GeoDetail)item).countryName;
        }
    }
}
