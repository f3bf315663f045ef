using System;
using System.Collections.Generic;
using System.IO;
using CoreLib.Helpers;
using CoreLib.Types;

namespace RalroNo
{
    /// <summary>
    /// The lens materials of the designer's materials.ini (Config.DesignerExePath), one a section: the section
    /// name is the material's Name, with its DisplayName and Index. A missing file has no materials.
    /// </summary>
    public class MaterialsDataSource
    {
        public MaterialsDataSource()
        {
            var fileName = Path.Combine(Config.DesignerExePath, "materials.ini");
            var list = new List<MaterialData>();
            if (File.Exists(fileName))
            {
                using (var ini = new IniFileHelper { FilePath = fileName })
                {
                    foreach (var raw in File.ReadAllLines(fileName))
                    {
                        var line = raw.Trim();
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            var name = line.Substring(1, line.Length - 2).Trim();
                            list.Add(new MaterialData
                            {
                                Name = name,
                                DisplayName = ini.ReadString(name, "DisplayName", name),
                                Index = ini.ReadDouble(name, "Index", 0)
                            });
                        }
                    }
                }
            }
            List = list;
        }

        public IEnumerable<MaterialData> List { get; }
    }
}
