/*
 * Holds shared atom instances for the evaluator. These are small integer atoms and string atoms
 * for keywords, identifiers and directive text. Each is built once by a static field initializer
 * and reused by every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    /// <summary>
    /// A plain holder with no instance members. Callers read the public static fields directly
    /// rather than constructing new atoms.
    /// </summary>
    public
    class ReservedAtoms
    {
        /// <summary>
        /// The integer atoms for 0 through 3 are declared out of numeric order. This has no effect,
        /// since no initializer depends on another.
        /// </summary>
        public static IntegerAtom ZeroAtom = new IntegerAtom(0);
        public static StringAtom TypeofAtom = new StringAtom("typeof");
        public static StringAtom EnvironmentRenamingAtom = new StringAtom("Environment Renaming");
        public static IntegerAtom ThreeAtom = new IntegerAtom(3);
        public static StringAtom ThisAtom = new StringAtom("this");
        public static StringAtom BreakVarAtom = new StringAtom("_brk");
        public static IntegerAtom TwoAtom = new IntegerAtom(2);
        public static IntegerAtom OneAtom = new IntegerAtom(1);
        public static StringAtom ClassAtom = new StringAtom("class");
        public static StringAtom DefineDirectiveAtom = new StringAtom("@UNCOMMENTAFTERMIGATION#define");
        public static StringAtom BaseAtom = new StringAtom("base");
        public static StringAtom UndefDirectiveAtom = new StringAtom("@UNCOMMENTAFTERMIGATION#undef");
        public static StringAtom TempAtom = new StringAtom("temp");
        public static StringAtom GetTypeAtom = new StringAtom("GetType");
        public static StringAtom EmptyAtom = new StringAtom("");
    }
}
