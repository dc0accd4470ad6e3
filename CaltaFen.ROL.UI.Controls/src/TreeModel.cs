/*
 * Combines a tree provider's selected keys into one flat array according to the tree mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [CaltaFen.ROL.UI.Model.Common.Model]
    public class TreeModel : CaltaFen.ROL.UI.Model.Model<ITreeProvider>,ITree,ITreeBindScript
    {
        /// <summary>
        /// Single and None return NormalSelectedKeys itself, even when it is null. Otherwise the
        /// normal keys come first; in Multi each rich key adds itself and all its descendant keys,
        /// and in other modes only its leaf descendants. Example: in Multi, normal {a} and rich {b}
        /// give a, b, then b's descendants.
        /// </summary>
        public string[] GetAllSelectedKeys()
        {
            if (Provider.Mode == TreeMode.Single || Provider.Mode == TreeMode.None)
                return Provider.NormalSelectedKeys;

            List<string> keys = new List<string>(Provider.NormalSelectedKeys);

            for (int i = 0; i < Provider.RichSelectedKeys.Length; i++)
            {
                string key = Provider.RichSelectedKeys[i];
                if (Provider.Mode == TreeMode.Multi)
                {
                    keys.Add(key);
                    keys.AddRange(GetAllChildrenKeys(key, false));
                }
                else
                {
                    keys.AddRange(GetAllChildrenKeys(key, true));
                }
            }
            return keys.ToArray();
        }

        /// <summary>
        /// 获取节点的所有子节点键
        /// </summary>
        protected virtual string[] GetAllChildrenKeys(string pKey, bool onlyleaf)
        {
            // Returns no keys, so without an override rich keys add only themselves in Multi and
            // nothing in the other modes.
            return new string[0];
        }
    }
}
