using System; using System.Reflection; using System.Runtime.CompilerServices; using Xunit; using Xunit.Abstractions;
public class ZZKarriereDebug {
 readonly ITestOutputHelper o; public ZZKarriereDebug(ITestOutputHelper o){this.o=o;}
 [Fact] public void Diff(){
  var d = new System.Collections.Generic.Dictionary<string,string>();
  Type[] typen = typeof(Main).Assembly.GetTypes();
  foreach (Type typ in typen) { if (typ.ContainsGenericParameters || typ.IsDefined(typeof(CompilerGeneratedAttribute), true)) continue;
   foreach (FieldInfo f in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
    if (!f.IsLiteral && !f.IsInitOnly) d[typ.FullName+"."+f.Name]=Convert.ToString(f.GetValue(null)); }
  typeof(Sitzung).GetMethod("FrischeStatische", BindingFlags.Static|BindingFlags.NonPublic).Invoke(null,null);
  foreach (Type typ in typen) { if (typ.ContainsGenericParameters || typ.IsDefined(typeof(CompilerGeneratedAttribute), true)) continue;
   foreach (FieldInfo f in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
    if (!f.IsLiteral && !f.IsInitOnly) { var v=Convert.ToString(f.GetValue(null)); if (v!=d[typ.FullName+"."+f.Name]) o.WriteLine(typ.FullName+"."+f.Name+": "+d[typ.FullName+"."+f.Name]+" -> "+v);} }
 }}
