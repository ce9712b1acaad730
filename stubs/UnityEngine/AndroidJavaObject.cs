using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) { throw new NotImplementedException(); }
        public void CallStatic(string methodName, params object[] args) { throw new NotImplementedException(); }
        public FieldType GetStatic<FieldType>(string fieldName) { throw new NotImplementedException(); }
    }
}
