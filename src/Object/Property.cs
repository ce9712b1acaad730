using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class Property
{
    public Dbase dbase;
    public int GetFixedSkill(int skillId) { throw new NotImplementedException(); }
    public string GetRid() { throw new NotImplementedException(); }
    public int GetSkill(int skillId) { throw new NotImplementedException(); }
    public T Query<T>(string path) { throw new NotImplementedException(); }
    public T Query<T>(string path, bool raw) { throw new NotImplementedException(); }
    public LPCValue Query(string path, bool raw) { throw new NotImplementedException(); }
    public LPCValue Query(string path) { throw new NotImplementedException(); }
    public int QueryAttrib(string attrib) { throw new NotImplementedException(); }
    public SkillContainer skill;
}
