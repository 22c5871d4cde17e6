using System;

namespace Market.Lib.Attributes
{
    /// <summary>
    /// Declara um nome e uma descrição para a classe
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeclareAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public DeclareAttribute(string name, string description = "")
        {
            Name = name;
            Description = description;
        }
    }
}
