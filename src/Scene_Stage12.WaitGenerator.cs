/*
 * Generator yielding WaitForSeconds values; it keeps the Scene_Stage12 instance it was built with
 * and passes it to each enumerator it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
[Serializable]
public partial class Scene_Stage12 : MonoBehaviour
{
    [Serializable]
    internal sealed partial class WaitGenerator : GenericGenerator<WaitForSeconds>
    {
        [Serializable]
        internal sealed partial class WaitEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal Scene_Stage12 self;
            public WaitEnumerator(Scene_Stage12 self_)
                : base()
            {
                this.self = self_;
            }
        }

        /// <summary>
        /// Scene instance stored by the constructor and passed on to every enumerator.
        /// </summary>
        internal Scene_Stage12 self;
        public WaitGenerator(Scene_Stage12 self_)
        {
            this.self = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Each call returns a new enumerator given that same scene reference.
            return new WaitEnumerator(self);
        }
    }
}
