/*
 * Serializable record pairing an OldDesc text with a NewDesc text under an ID, stamped with an
 * optional UpdateTime. Each property is a direct get/set over its field.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace ScaleDataGather.Model
{
        /// <summary>
        /// Binary serialization captures the private fields, so their names and types form part of
        /// any stored data.
        /// </summary>
        [Serializable]
        public class brareto_InterfaceSetting
        {
            private int _id;

            /// <summary>
            /// Both descriptions are strings held as given, and nothing here requires them to
            /// differ or to be non-null.
            /// </summary>
            private string _olddesc;

            private string _newdesc;

            /// <summary>
            /// Nullable, so a record that was never updated can carry null, and nothing here sets
            /// it when the descriptions change.
            /// </summary>
            private System.Nullable<System.DateTime> _updatetime;

            public brareto_InterfaceSetting()
            {
            }

            /// <summary>
            /// ID
            /// </summary>
            public int ID
            {
                get
                {
                    return this._id;
                }
                set
                {
                    _id = value;
                }
            }

            /// <summary>
            /// OldDesc
            /// </summary>
            public string OldDesc
            {
                get
                {
                    return this._olddesc;
                }
                set
                {
                    _olddesc = value;
                }
            }

            /// <summary>
            /// NewDesc
            /// </summary>
            public string NewDesc
            {
                get
                {
                    return this._newdesc;
                }
                set
                {
                    _newdesc = value;
                }
            }

            /// <summary>
            /// UpdateTime
            /// </summary>
            public System.Nullable<System.DateTime> UpdateTime
            {
                get
                {
                    return this._updatetime;
                }
                set
                {
                    _updatetime = value;
                }
            }
        }
}
