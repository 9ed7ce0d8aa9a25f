/*
 * Maps a geonames XML search response onto objects for XmlSerializer. Location is the root and
 * holds the total hit count and one GeoDetail per repeated geoname element. Property names stay
 * lowercase because the serializer matches them to element names by default, so renaming a
 * property changes which element it reads.
 */
namespace GeoSearch
{
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Xml.Serialization;

    [XmlRoot("geonames")]
    public class Location
    {
        private int _totalResultsCount;
        private List<GeoDetail> _geoDetails;
        private string _style;

        public int totalResultsCount
        {
            get { return this._totalResultsCount; }
            set { this._totalResultsCount = value; }
        }

        /// <summary>
        /// With XmlElement and no wrapper, each geoname child sitting directly under the root
        /// becomes one list entry; an XmlArray attribute here would instead expect a container
        /// element around them.
        /// </summary>
        [XmlElement("geoname")]
        public List<GeoDetail> GeoDetails
        {
            get { return this._geoDetails; }
            set { this._geoDetails = value; }
        }

        public string style
        {
            get { return this._style; }
            set { this._style = value; }
        }
    }

    /// <summary>
    /// This root name only matters when a GeoDetail is deserialized on its own; inside Location,
    /// the XmlElement on GeoDetails decides the element name.
    /// </summary>
    [XmlRoot("geoname")]
    public class GeoDetail
    {
        private string _toponymName;
        private string _name;
        private decimal _lat;
        private decimal _lng;
        /// <summary>
        /// Text that is not a non-negative integer within uint range makes Deserialize throw, which
        /// fails the whole response.
        /// </summary>
        private uint _geonameId;
        private string _countryCode;
        private string _countryName;
        private string _fcl;
        private string _fcode;

        public string toponymName
        {
            get { return this._toponymName; }
            set { this._toponymName = value; }
        }

        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public decimal lat
        {
            get { return this._lat; }
            set { this._lat = value; }
        }

        public decimal lng
        {
            get { return this._lng; }
            set { this._lng = value; }
        }

        public uint geonameId
        {
            get { return this._geonameId; }
            set { this._geonameId = value; }
        }

        public string countryCode
        {
            get { return this._countryCode; }
            set { this._countryCode = value; }
        }

        public string countryName
        {
            get { return this._countryName; }
            set { this._countryName = value; }
        }

        public string fcl
        {
            get { return this._fcl; }
            set { this._fcl = value; }
        }

        public string fcode
        {
            get { return this._fcode; }
            set { this._fcode = value; }
        }
    }



}
