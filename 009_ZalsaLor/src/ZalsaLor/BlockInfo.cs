/*
 * Pairs a drawing file path with one block definition's name.
 */
using System;

namespace ZalsaLor
{
    public class BlockInfo
    {
        public BlockInfo()
        { 
        }


        public String Drawing
        { get; set;}
        public String BlockName
        { get; set; }
    }
}
