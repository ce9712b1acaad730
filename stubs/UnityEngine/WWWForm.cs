using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class WWWForm
    {
        public WWWForm() { throw new NotImplementedException(); }
        public void AddField(string fieldName, string value) { throw new NotImplementedException(); }
        public void AddField(string fieldName, int i) { throw new NotImplementedException(); }
    }
}
