using System;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// <para>/en Implementation of a spectral group band. </para>
    /// <para>/de Implementation einer spectralen Gruppe.</para>
    /// </summary>
    public class MTBRTSpectralGroupBand : MarshalByRefObject, IMTBRTSpectralGroupBand
    {
        string m_DetectorID;
        /// <summary>
        /// Unknown while DetectorID holds no ID containing one of the recognised substrings.
        /// </summary>
        MTBRTSpectralGroupDetectorType m_DetectorType = MTBRTSpectralGroupDetectorType.Unknown;

        /// <summary>
        /// /en Constructor
        /// /de Konstruktor
        /// </summary>
        public MTBRTSpectralGroupBand()
        {
        }

        /// <summary>
        /// /en Constructor
        /// /de Konstruktor
        /// </summary>
        /// <param name="band">/en Pattern band.
        /// /de Pattern Kanal.</param>
        public MTBRTSpectralGroupBand(IMTBRTSpectralGroupBand band) : this()
        {
            // A null source band leaves every value at its default, with DetectorType Unknown and
            // DetectorID null, instead of throwing.
            if (band == null)
                return;

            // DetectorID goes through its setter, so the copy derives DetectorType from the ID
            // again instead of copying the source's type.
            DetectorID = band.DetectorID;
            ShortWavelength = band.ShortWavelength;
            LongWavelength = band.LongWavelength;
            Fix = band.Fix;
        }

        /// <summary>
        /// /en Constructor
        /// /de Konstruktor
        /// </summary>
        /// <param name="detectorID">/en ID of the detector.
        /// /de ID des Detektors.</param>
        /// <param name="shortWavelength">/en Short wavelength.
        /// /de Kurzwellige Wellenlänge.</param>
        /// <param name="longWavelength">/en Long wavelength.
        /// /de Langwellige Wellenlänge.</param>
        /// <param name="fix">/en Flag to set if the values are fix or can be changed automatically.
        /// /de Feste Werte oder können die Werte automatisch geändert werden.</param>
        public MTBRTSpectralGroupBand(
                        string detectorID,
                        double shortWavelength,
                        double longWavelength,
                        bool fix)
            : this()
        {
            DetectorID = detectorID;
            ShortWavelength = shortWavelength;
            LongWavelength = longWavelength;
            Fix = fix;
        }

        /// <summary>
        /// /en Getting the type of the detector.
        /// /de Holt die Art des Detektors.
        /// </summary>
        public MTBRTSpectralGroupDetectorType DetectorType { get { return m_DetectorType; } }

        /// <summary>
        /// /en Overrides the default implementation to allow marshal by reference across
        /// Appdomains.
        /// /de Überschreibt die Standardimplementierung und erlaubt das Marshalling per
        /// Referenz über Appdomänen.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Returning null gives the object an infinite remoting lease, so a proxy in another
            // AppDomain is never disconnected by lease expiry.
            return null;
        }

        /// <summary>
        /// /en Override function ToString.
        /// Return a converted string of the band informations.
        /// /de Überschreiben der Funktion ToString.
        /// Wirft eine konvertierten Zeichenfolge der Band-Informationen aus.
        /// </summary>
        /// <returns>/en Converted band informations to a string.
        /// /de Konvertierte Band Informationen in Zeichenfolge.</returns>
        public override string ToString()
        {
            // G4 keeps four significant digits, so 488.25 prints as 488.3; Trim removes the
            // trailing space left when Fix is false, for example "Long1 S:500 L:550".
            return string.Format("{0} S:{1:G4} L:{2:G4} {3}", m_DetectorID, ShortWavelength, LongWavelength, Fix ? "fix" : "").Trim();
        }

        /// <summary>
        /// /en Property ID of the detector.
        /// /de Eigenschaft ID des Detektors.
        /// </summary>
        public string DetectorID
        {
            set
            {
                m_DetectorID = value;
                // The checks are ordered and case-sensitive: an ID containing both "Short" and
                // "Long" becomes Short, and "Meta" counts as CenterMeta. A null ID or one that
                // matches none gives Unknown.
                if (value == null)
                    m_DetectorType = MTBRTSpectralGroupDetectorType.Unknown;
                else if (value.Contains("Short"))
                    m_DetectorType = MTBRTSpectralGroupDetectorType.Short;
                else if (value.Contains("Center") || value.Contains("Meta"))
                    m_DetectorType = MTBRTSpectralGroupDetectorType.CenterMeta;
                else if (value.Contains("Long"))
                    m_DetectorType = MTBRTSpectralGroupDetectorType.Long;
                else
                    m_DetectorType = MTBRTSpectralGroupDetectorType.Unknown;
            }
            get { return m_DetectorID; }
        }

        /// <summary>
        /// /en Property Start wavelength.
        /// /de Eigenschaft Start Wellenlänge.
        /// </summary>
        public double ShortWavelength { set; get; }

        /// <summary>
        /// /en Property End wavelength.
        /// /de Eigenschaft End Wellenlänge.
        /// </summary>
        public double LongWavelength { set; get; }

        /// <summary>
        /// /en Property Fix.
        /// /de Eigenschaft Fix.
        /// </summary>
        public bool Fix { set; get; }
    }
}
