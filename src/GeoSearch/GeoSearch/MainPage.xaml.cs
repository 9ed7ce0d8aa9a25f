/*
 * Searches places by name: a click or Enter checks the text, builds an escaped query URL, shows
 * the busy indicator and starts an async download. Its completion handler deserializes the XML
 * into Location and binds the entries to the result list.
 */
namespace GeoSearch
{
    using System;
    using System.Net;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Xml.Serialization;

    public partial class MainPage : UserControl
    {
        private string baseServiceURL = @"http://api.geonames.org/search?q={0}&username=demo";

        public MainPage()
        {
            InitializeComponent();
        }

        private void btnCallService_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPlace.Text))
            {
                MessageBox.Show("Provide a location name for result");
                return;
            }

            WebClient webClient = new WebClient();
            // The handler is attached before OpenReadAsync starts so the completion is not missed;
            // it runs on the UI thread, so it can set controls directly.
            webClient.OpenReadCompleted += (s, ev) =>
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Location));
                try
                {
                    Location returnLocation = (Location)serializer.Deserialize(ev.Result);
                    lstSearchResult.ItemsSource = returnLocation.GeoDetails;
                    lblNoOfRows.Content = string.Format("About {0} results ", returnLocation.totalResultsCount);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.InnerException.Message);
                }
                finally
                {
                    // Runs on both success and failure, so the busy indicator set before the
                    // request is cleared either way.
                    biSearch.IsBusy = false;
                }
            };
            // Escaping keeps spaces and symbols from breaking the query, e.g. "New York" becomes
            // "New%20York".
            string serviceUrl = string.Format(baseServiceURL, Uri.EscapeDataString(txtPlace.Text));
            biSearch.IsBusy = true;
            webClient.OpenReadAsync(new Uri(serviceUrl));
        }

        private void txtPlace_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                btnCallService_Click(sender, e);
            }
        }
    }
}
