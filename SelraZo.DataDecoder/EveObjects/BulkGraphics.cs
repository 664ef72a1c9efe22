/*
 * Maps each row decoded from the stream, a list of column values, onto a typed BulkGraphicsRow.
 * The DataTableObject base constructor picks out the rows and calls ResolveElement once per row,
 * collecting the results into Data.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SelraZo.DataDecoder.EveObjects
{
    public class BulkGraphics : DataTableObject<BulkGraphicsRow>
    {
        internal BulkGraphics(object dataObject)
            :base(dataObject)
        {

        }

        /// <summary>
        /// Columns are read by position, so element must hold at least six entries in this order.
        /// Convert.ToInt32 accepts any boxed numeric the decoder yields (sbyte, short, int, long)
        /// and gives 0 for null. It throws OverflowException for a long outside the Int32 range.
        /// </summary>
        protected override BulkGraphicsRow ResolveElement(List<object> element)
        {
            return new BulkGraphicsRow()
            {
                GraphicID = Convert.ToInt32(element[0]),
                Url3D = InternalObjects.Tool.GetString(element[1]),
                UrlWeb = InternalObjects.Tool.GetString(element[2]),
                Icon = InternalObjects.Tool.GetString(element[3]),
                UrlSound = InternalObjects.Tool.GetString(element[4]),
                ExplosionID = Convert.ToInt32(element[5])
            };
        }
    }

    public struct BulkGraphicsRow
    {
        int graphicID;
        string url3D;
        string urlWeb;
        string icon;
        string urlSound;
        int explosionID;

        public int GraphicID
        {
            get { return graphicID; }
            set { graphicID = value; }
        }

        public string Url3D
        {
            get { return url3D; }
            set { url3D = value; }
        }

        public string UrlWeb
        {
            get { return urlWeb; }
            set { urlWeb = value; }
        }

        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public string UrlSound
        {
            get { return urlSound; }
            set { urlSound = value; }
        }

        public int ExplosionID
        {
            get { return explosionID; }
            set { explosionID = value; }
        }

    }
}
