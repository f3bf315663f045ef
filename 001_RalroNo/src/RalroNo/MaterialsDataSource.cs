using System;
using System.Collections.Generic;
using CoreLib.Types;

namespace RalroNo
{
    public class MaterialsDataSource
    {
        public IEnumerable<MaterialData> List { get; } = new List<MaterialData>();
    }
}
