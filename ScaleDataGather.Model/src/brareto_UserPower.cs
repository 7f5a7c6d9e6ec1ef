/*
 * Serializable record tying a UserName to a PopedomID under an ID, with an optional UpdateTime and
 * an IsActive flag. Each property reads or writes its private field directly with no checks.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace ScaleDataGather.Model
{
        /// <summary>
        /// Binary serialization includes all five private fields, so their names and types shape
        /// the stored form.
        /// </summary>
        [Serializable]
        public class brareto_UserPower
        {
            private int _id;

            /// <summary>
            /// UserName is stored exactly as given, with no case folding or trimming, so any
            /// comparison of names depends on how callers format them.
            /// </summary>
            private string _username;

            /// <summary>
            /// Nullable int, so null means no PopedomID was assigned, which is distinct from 0.
            /// </summary>
            private System.Nullable<int> _popedomid;

            private System.Nullable<System.DateTime> _updatetime;

            /// <summary>
            /// Defaults to false, so a new brareto_UserPower reads as inactive until IsActive is
            /// set to true.
            /// </summary>
            private bool _isactive;

            public brareto_UserPower()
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
            /// UserName
            /// </summary>
            public string UserName
            {
                get
                {
                    return this._username;
                }
                set
                {
                    _username = value;
                }
            }

            /// <summary>
            /// PopedomID
            /// </summary>
            public System.Nullable<int> PopedomID
            {
                get
                {
                    return this._popedomid;
                }
                set
                {
                    _popedomid = value;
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

            /// <summary>
            /// IsActive
            /// </summary>
            public bool IsActive
            {
                get
                {
                    return this._isactive;
                }
                set
                {
                    _isactive = value;
                }
            }
        }
}
