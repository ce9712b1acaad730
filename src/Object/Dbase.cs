using Logic.LPC;

// 对象数据库：new Dbase(LPCMapping)；路径"a/b"逐层查映射，段是数字时也找int键
public class Dbase
{
    private readonly LPCMapping data;

    public Dbase(LPCMapping data) { this.data = data ?? new LPCMapping(); }

    public LPCValue Query(string path)
    {
        LPCValue cur = LPCValue.From(data);
        foreach (string key in path.Split('/'))
        {
            if (cur == null || !cur.IsMapping) return null;
            cur = Get(cur.AsMapping, key);
        }
        return cur;
    }

    public T Query<T>(string path, T def)
    {
        LPCValue v = Query(path);
        return v == null ? def : LPCValue.To<T>(v);
    }

    // 写入路径，缺少的中间层建成映射
    public void Set(string path, object value)
    {
        string[] keys = path.Split('/');
        LPCMapping m = data;
        for (int i = 0; i < keys.Length - 1; i++)
        {
            LPCValue sub = Get(m, keys[i]);
            if (sub == null || !sub.IsMapping)
            {
                sub = LPCValueFactory.CreateMapping();
                m[keys[i]] = sub;
            }
            m = sub.AsMapping;
        }
        m[keys[keys.Length - 1]] = LPCValue.From(value);
    }

    private static LPCValue Get(LPCMapping m, string key)
    {
        int n;
        LPCValue v = m[key];
        if (v == null && int.TryParse(key, out n)) v = m[n];
        return v;
    }
}
