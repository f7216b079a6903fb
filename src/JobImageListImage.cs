/*
 * Holds the details of one job image: the image itself or its URL, plus a name, a date, notes and
 * a category. Text fields start empty and ImageDate starts at DateTime.MinValue, and every
 * property is a plain get and set with no checks.
 */
using System;

using static uk.co.RenbeFen.InterfaceLayer;
using Image = uk.co.RenbeFen.InterfaceLayer.Image;

namespace uk.co.RenbeFen {
    /// <summary>
    /// Provides the nitty gritty of storing job images on the device
    /// </summary>
    public class JobImageListImage {
        #region Variable definitions
        private Uri            _URL;
        private Image         _Image;
        private string         _Name = string.Empty;
        private DateTime       _ImageDate = DateTime.MinValue;
        private string         _Notes = string.Empty;
        private string         _Category = string.Empty;
        #endregion

        #region Constructor Functions
        /// <summary>
        /// Stores the given image; every other field keeps its default until set through the
        /// accessors.
        /// </summary>
        public JobImageListImage(Image sourceImage) { _Image = sourceImage; }
        public JobImageListImage(Uri sourceURL) { }
        #endregion

        #region Accessor methods
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        public Uri URL {
            get { return _URL; }
            set { _URL = value; }
        }

        public Image Image {
            get { return _Image; }
            set { _Image = value; }
        }

        public DateTime ImageDate {
            get { return _ImageDate; }
            set { _ImageDate = value; }
        }

        public string Notes {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public string Category {
            get { return _Category; }
            set { _Category = value; }
        }
        #endregion

    } //end of JobImageListImage class
} //end of namespace
