/*
 * Wraps a single DataArea string as a standalone object for JSON conversion.
 */
using System;

namespace JalviNo.Model
{
    public class DataAreaModel
    {

        public String DataArea { get; set; }

    }
}
