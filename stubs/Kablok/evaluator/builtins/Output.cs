// A replacement, written for this project, for the Kablok runtime's built-in output: format, the
// files the migration writes, and the debug log (init-debug empties it, write-debug adds a line).
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Kablok.Runtime.evaluator
{
    public static partial class Builtins
    {
        /// <summary>The debug log that init-debug opened; null until then, and write-debug writes
        /// nothing while it is.</summary>
        private static string debugFile;
        private static readonly object debugLock = new object();

        static void defineOutput()
        {
            // (format destination control arg ...): () or #f gives the text back as a string, #t
            // writes it to the console. Directives: ~a (a string's text), ~s (the printed form,
            // strings quoted), ~d (a number), ~% (a new line) and ~~ (a tilde). A quoted datum keeps
            // its quote in the text: the rules match a formatted call by its leading quote.
            def("format", (a, g) =>
            {
                string s = format(text(arg(a, 1)), a.cdr.cdr);
                if (a.car == Globals.TRUE) { System.Console.Out.Write(s); return Compound.nil; }
                return new StringAtom(s);
            });
            // (write-file path value): the file holds the value's text: a string's content, a
            // hash table's entries one to a line, anything else in its printed form.
            lib2("write-file", (path, value) => { File.WriteAllText(text(path), fileText(value)); return Globals.TRUE; });
            // (write-format-file path text [arg ...]): the text, formatted with the args when
            // there are any.
            lib("write-format-file", (a, g) =>
            {
                Sexp control = arg(a, 1);
                File.WriteAllText(text(a.car), a.cdr.cdr == Compound.nil ? fileText(control) : format(text(control), a.cdr.cdr));
                return Globals.TRUE;
            });
            lib1("init-debug", path =>
            {
                lock (debugLock) { debugFile = text(path); File.WriteAllText(debugFile, ""); }
                return Globals.TRUE;
            });
            // (write-debug x): adds x's text as a line of the debug log and gives x back.
            lib1("write-debug", x =>
            {
                lock (debugLock) if (debugFile != null) File.AppendAllText(debugFile, text(x) + "\n");
                return x ?? Compound.nil;
            });
        }

        static string fileText(Sexp value)
        {
            HashTableAtom h = value as HashTableAtom;
            if (h == null) return text(value);
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<Sexp, Sexp> e in h.getEntries()) sb.Append(text(e.Key)).Append(' ').Append(text(e.Value)).Append('\n');
            return sb.ToString();
        }

        static string format(string control, Compound args)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < control.Length; i++)
            {
                char c = control[i];
                if (c != '~' || i + 1 == control.Length) { sb.Append(c); continue; }
                char d = char.ToLowerInvariant(control[++i]);
                switch (d)
                {
                    case 'a': case 'd': sb.Append(text(next(ref args, control))); break;
                    case 's': { Sexp x = next(ref args, control); sb.Append(x == null ? "null" : x.ToString()); break; }
                    case '%': sb.Append('\n'); break;
                    case '~': sb.Append('~'); break;
                    default: sb.Append('~').Append(control[i]); break;
                }
            }
            return sb.ToString();
        }

        static Sexp next(ref Compound args, string control)
        {
            if (args == Compound.nil) throw new SystemRuntimeException("format: too few arguments for \"" + control + "\"");
            Sexp x = args.car;
            args = args.cdr;
            return x;
        }
    }
}
