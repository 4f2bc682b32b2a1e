using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A matrix as the calibration file stores it: its row count, its column count and its
    /// elements row by row.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    [Serializable()]
    [ComVisible(false)]
    public class MTBMatrix<T>
    {
        private int m_Rows;
        private int m_Columns;
        private T[] m_Elements;

        /// <summary>
        /// Initializes a new empty instance of the <see cref="MTBMatrix{T}"/> class.
        /// </summary>
        public MTBMatrix()
        {
            m_Rows = 0;
            m_Columns = 0;
            m_Elements = new T[0];
        }

        /// <summary>
        /// Gets or sets the number of rows.
        /// </summary>
        [XmlAttribute()]
        public int Rows
        {
            get
            {
                return m_Rows;
            }
            set
            {
                m_Rows = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of columns.
        /// </summary>
        [XmlAttribute()]
        public int Columns
        {
            get
            {
                return m_Columns;
            }
            set
            {
                m_Columns = value;
            }
        }

        /// <summary>
        /// Gets or sets the elements, row by row.
        /// </summary>
        [XmlElement("Element")]
        public T[] Elements
        {
            get
            {
                return m_Elements;
            }
            set
            {
                m_Elements = value;
            }
        }
    }
}
