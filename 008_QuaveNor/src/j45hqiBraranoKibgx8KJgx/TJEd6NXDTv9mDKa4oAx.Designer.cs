namespace j45hqiBraranoKibgx8KJgx {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class TJEd6NXDTv9mDKa4oAx {

        internal static string iytYdQm5sV1() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249010), midYp5avZ0r);
        }

        internal static string s4ZYdKdEpqS() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249032), midYp5avZ0r);
        }

        internal static string JY2Ydk9HGXe() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249052), midYp5avZ0r);
        }

        internal static string q04YdXAjTmr() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249072), midYp5avZ0r);
        }

        internal static string P23YdUbKIlk() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249092), midYp5avZ0r);
        }

        internal static string F3YYdPUosVM() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249112), midYp5avZ0r);
        }

        internal static string DMEYdT3vhpl() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249132), midYp5avZ0r);
        }

        internal static string LDDYdoDjgi7() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249152), midYp5avZ0r);
        }

        internal static string xDhYdeNaBfy() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249168), midYp5avZ0r);
        }

        internal static string UcVYdhA2bgR() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249186), midYp5avZ0r);
        }

        internal static string gZOYdzTDnla() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249202), midYp5avZ0r);
        }

        internal static string lSpYl1lAGGs() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249220), midYp5avZ0r);
        }

        internal static string bIEYlf33uld() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249238), midYp5avZ0r);
        }

        internal static string jUVYlntBtTS() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249256), midYp5avZ0r);
        }

        internal static string mjRYlYNGv0c() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249274), midYp5avZ0r);
        }

        internal static string yXsYlN7auX3() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249292), midYp5avZ0r);
        }

        internal static string uoHYlcsl1md() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249310), midYp5avZ0r);
        }

        internal static string nxIYlBBLyes() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249328), midYp5avZ0r);
        }

        internal static string zdBYlDdv51X() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249348), midYp5avZ0r);
        }

        internal static string HRPYl80OpS1() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249370), midYp5avZ0r);
        }

        internal static string chYYlgNF1dx() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249390), midYp5avZ0r);
        }

        internal static string tPSYl7XXMgs() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249410), midYp5avZ0r);
        }

        internal static string LlWYl3xAVkX() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249430), midYp5avZ0r);
        }

        internal static string jiRYl6SIEUw() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249450), midYp5avZ0r);
        }

        internal static string b1QYlxukwLS() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249468), midYp5avZ0r);
        }

        internal static string Ke5YlrOjLvq() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249486), midYp5avZ0r);
        }

        internal static string ctQYlOnTQYE() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249502), midYp5avZ0r);
        }

        internal static string llRYllFTbP0() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249522), midYp5avZ0r);
        }

        internal static string ffMYlyWIZFr() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249540), midYp5avZ0r);
        }

        internal static string P0lYlvoP80x() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249558), midYp5avZ0r);
        }

        internal static string bFSYlio27Yo() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249576), midYp5avZ0r);
        }

        internal static string MgKYlQ5lxsS() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249594), midYp5avZ0r);
        }

        internal static string ofQYlK59399() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249612), midYp5avZ0r);
        }

        internal static string YHyYlk0twuN() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249630), midYp5avZ0r);
        }

        internal static string BdgYlX7D74E() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249650), midYp5avZ0r);
        }

        internal static string iolYlU0SF6E() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249670), midYp5avZ0r);
        }

        internal static string YLXYlPXThtr() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249690), midYp5avZ0r);
        }

        internal static string OdwYlTqjTrC() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249712), midYp5avZ0r);
        }

        internal static string zTiYloFg4qu() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249734), midYp5avZ0r);
        }

        internal static string AUrYle6wIwm() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249754), midYp5avZ0r);
        }

        internal static string PYmYlhnChA0() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249774), midYp5avZ0r);
        }

        internal static string ghsYlz3f9S2() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249794), midYp5avZ0r);
        }

        internal static string URtYL1NphHu() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249814), midYp5avZ0r);
        }

        internal static string hDgYLfZAN0E() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249834), midYp5avZ0r);
        }

        internal static string NJPYLnYLDXq() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249850), midYp5avZ0r);
        }

        internal static string d2LYLYPfUE4() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249872), midYp5avZ0r);
        }

        internal static string LChYLNkTFEB() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249894), midYp5avZ0r);
        }

        internal static string cuoYLcJLphd() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249916), midYp5avZ0r);
        }

        internal static string EkFYLB70tNK() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249938), midYp5avZ0r);
        }

        internal static string YqxYLDxiacc() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249960), midYp5avZ0r);
        }

        internal static string AMmYL8OEn51() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(249982), midYp5avZ0r);
        }

        internal static string cfEYLgP3qfD() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250004), midYp5avZ0r);
        }

        internal static string FbMYL7kh3fB() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250026), midYp5avZ0r);
        }

        internal static string aglYL3niPRy() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250048), midYp5avZ0r);
        }

        internal static string rCtYL6Zdqxi() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250070), midYp5avZ0r);
        }
        
        internal static string Xv9YLxA4nc8() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250092), midYp5avZ0r);
        }
        
        internal static string j3dYLrQ4Oil() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250114), midYp5avZ0r);
        }
        
        internal static string j0cYLOb7y6M() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250136), midYp5avZ0r);
        }
        
        internal static string TNXYLlfFCGE() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250158), midYp5avZ0r);
        }
        
        internal static string qeQYLywmf3w() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250180), midYp5avZ0r);
        }
        
        internal static string d6iYLv16OHv() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250202), midYp5avZ0r);
        }
        
        internal static string bYJYLiKR2LI() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250224), midYp5avZ0r);
        }
        
        internal static string cg8YLQHaWDT() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250242), midYp5avZ0r);
        }
        
        internal static string JThYLKXRSXq() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250260), midYp5avZ0r);
        }
        
        internal static string uWSYLkgn1TD() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250282), midYp5avZ0r);
        }
        
        internal static string H1jYLX7FaaR() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250304), midYp5avZ0r);
        }
        
        internal static string IViYLUZ1G1f() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250326), midYp5avZ0r);
        }
        
        internal static string FKmYLPuqin3() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250348), midYp5avZ0r);
        }
        
        internal static string gkGYLTTQXcy() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250370), midYp5avZ0r);
        }
        
        internal static string nt6YLoR6CPb() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250392), midYp5avZ0r);
        }
        
        internal static string KZHYLeAoLyW() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250414), midYp5avZ0r);
        }
        
        internal static string HypYLh0rQuA() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250436), midYp5avZ0r);
        }
        
        internal static string bRQYLzLIuGR() {
            return XvjYj3MR5je.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(250458), midYp5avZ0r);
        }
    }
}
