/*
 * Declares an attribute that carries one settable name string.
 */
using System;

namespace Rose.Common.BusinessLayer
{
    public class Description : Attribute
    {
        public String Name { set; get; }
    }
}
