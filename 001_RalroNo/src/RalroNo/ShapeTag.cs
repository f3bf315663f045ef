/*
 * Holds a shape's name and file name, both given to the constructor.
 */
using System;

namespace RalroNo
{
    public class ShapeTag
    {
        public ShapeTag(string name, string fileName) { Name = name; FileName = fileName; }
        public string Name { get; private set; }
        public string FileName { get; private set; }
    }
}
