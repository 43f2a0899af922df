/*
 * Registers three type constructors, Collect, Single and Pair, in a Kablok environment, along with
 * the closures that carry out their operations. Each constructor's static Define declares
 * TypeNameSymbol as a type and binds a functor to a new instance, and that instance's constructor
 * also binds TypeNameSymbol to itself. execbody first runs DefineCore, which creates ListSymbol as
 * nil and binds CoreSymbol, then binds more closures under ApplySymbol and ClosureSymbol. Each
 * closure class picks its behaviour from an integer id fixed at construction. It matches the
 * argument list, adjoins the resulting frame to its captured environment and evaluates a body
 * built from lookups of other symbols.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	using CollectClosure = Zenletia.Evaluator.Operators.CollectClosure;
    /// <summary>
    /// Type constructor whose execbody binds CollectClosure instances with ids 0, 1 and 3, and
    /// whose matcher accepts two-element argument lists.
    /// </summary>
    public class CollectConstructor : TypeConstructor
    {
      /// <summary>
      /// TypeNameSymbol is declared before the instance exists; the instance's constructor then
      /// binds TypeNameSymbol, and the returned Flowable is the binding of functor to that same
      /// object.
      /// </summary>
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
        env.declareType(Symbols.TypeNameSymbol);
        return env.defineVariable(functor, new CollectConstructor(env, globals));
      }
      
        public override void execbody(Environment env, Globals globals)
        {
// DefineCore must run first, because it creates the ListSymbol binding that the setVariable on the
// next line updates.
DefineCore(env,globals).forceAllSolutions();
// ListSymbol becomes the result of applying NewListSymbol's value to an empty argument list with a
// null expression, and that result is forced here, before the closures are bound.
env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.NewListSymbol).apply((Compound)Compound.nil,null,globals)).forceAllSolutions();
env.defineVariable(Symbols.ClosureSymbol, new CollectClosure(1, env, globals));
env.defineVariable(Symbols.ClosureSymbol, new CollectClosure(3, env, globals));
}
/// <summary>
/// Forces the definition of ListSymbol as the empty compound, then returns the Flowable that binds
/// CoreSymbol to closure id 0 without forcing it; execbody forces it.
/// </summary>
public Flowable DefineCore(Environment env,Globals globals){
((Sexp)env.defineVariable(Symbols.ListSymbol, (Compound)Compound.nil)).forceAllSolutions();
return env.defineVariable(Symbols.CoreSymbol, new CollectClosure(0, env, globals));
}
/// <summary>
/// Succeeds only on exactly two arguments. For (a b) the frame holds First=a and Tail=b, while (a)
/// or (a b c) yields the empty stream, which means no match.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals){
Frame frame = PairFrame.nil;
if (exp.Length()== 2)
{
frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
exp = exp.cdr;
return frame;
}
return KStream.theEmptyStream;
}

      /// <summary>
      /// The type-specific symbol goes to the base, while the type field is TypeNameSymbol. Binding
      /// TypeNameSymbol to this in e makes the instance reachable by that name as soon as it is
      /// built.
      /// </summary>
      public CollectConstructor(Environment e, Globals g) : base(Symbols.CollectTypeSymbol)
      {
        env = e;
        globals = g;
        type = Symbols.TypeNameSymbol;
        e.defineVariable(Symbols.TypeNameSymbol, this);
      }
    }

    /// <summary>
    /// One class serves three closures, chosen by closureid: 0 runs CoreBody, 1 runs ApplyBody and
    /// 2 runs the one-argument ClosureBody.
    /// </summary>
    public class SingleClosure : ClosureAtom
    {
        private int closureid = 0;
        public SingleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            Flowable fstream = null;
            switch (closureid)
            {
                // Id 2 takes exactly one argument. MatchHead binds it to HeadSymbol, and that
                // frame is adjoined to env before ClosureBody runs.
                case (2):
                    fstream = MatchHead(args, env, globals);
                    if (fstream != KStream.theEmptyStream)
                        value = ClosureBody(env.adjoin((Frame)fstream.getHead()), globals);
                    break;
                case (1):
                    // Ids 1 and 0 take no arguments. The match result is PairFrame.nil, and its
                    // head is adjoined so that the body runs in env extended by that frame.
                    if (args == Compound.nil)
                    {
                        fstream = PairFrame.nil;
                        value = ApplyBody(env.adjoin((Frame)fstream.getHead()), globals);
                    }
                    else
                        fstream = KStream.theEmptyStream;
                    break;
                case (0):
                    if (args == Compound.nil)
                    {
                        fstream = PairFrame.nil;
                        value = CoreBody(env.adjoin((Frame)fstream.getHead()), globals);
                    }
                    else
                        fstream = KStream.theEmptyStream;
                    break;
            }
            // A failed match is not always an error. With EmptyMarkSymbol as exp the caller gets
            // the empty stream, and any other symbol is returned unchanged. Any other exp,
            // including null, raises UnknownErrorException carrying its text or "Out of the
            // language".
            if (fstream == KStream.theEmptyStream)
                if (exp == Symbols.EmptyMarkSymbol)
                    return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return value;
        }
        /// <summary>
        /// These are the branch bodies for the ifinternalfunction built in CoreBody. Label 2085
        /// reads the current ListSymbol value. Label 2086 stores into ListSymbol the result of
        /// applying the ApplySymbol closure to no arguments. Any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env,
																	    Globals globals)
        {
            Flowable value = null;
            switch (label)
            {
                case 2085:
                    value = env.lookupVariable(Symbols.ListSymbol);
                    break;
                case 2086:
                    value = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply((Compound)Compound.nil, null, globals));
                    break;
            }
            return value;
        }
        /// <summary>
        /// Accepts a list of exactly one element: (x) yields a frame with Head=x, while nil or (x
        /// y) yields the empty stream.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
                return frame;
                
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies the WrapSymbol value to the result of applying UnwrapSymbol's value to
        /// ValueSymbol. Each argument list is built with cross over Compound.consFunc and ends in
        /// Compound.nil, and every name is resolved in the adjoined environment.
        /// </summary>
        public Flowable ClosureBody(Environment env, Globals globals)
               => env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.UnwrapSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        /// <summary>
        /// Applies the UnitSymbol value to a one-element list holding the ValueSymbol value.
        /// </summary>
        public Flowable ApplyBody(Environment env, Globals globals)
                    => env.lookupVariable(Symbols.UnitSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
        
        /// <summary>
        /// Applies FlatMapSymbol's value to the current ListSymbol value. It then flatmaps the
        /// result through an ifinternalfunction that calls back into this closure's ifmethod with
        /// labels 2086 and 2085.
        /// </summary>
        public Flowable CoreBody(Environment env, Globals globals)
                    => env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2086, 2085, this, env, globals));
    }

    /// <summary>
    /// Same structure as CollectConstructor, but it uses SingleClosure ids 0, 1 and 2 and a
    /// one-argument matcher.
    /// </summary>
    public class SingleConstructor : TypeConstructor
    {
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
        env.declareType(Symbols.TypeNameSymbol);
        return env.defineVariable(functor, new SingleConstructor(env, globals));
      }
      
        public override void execbody(Environment env, Globals globals)
        {
DefineCore(env,globals).forceAllSolutions();
// Label 2086 in ifmethod looks up ApplySymbol while CoreBody runs, so this binding has to exist
// before the core closure is applied.
env.defineVariable(Symbols.ApplySymbol, new SingleClosure(1, env, globals));
env.defineVariable(Symbols.ClosureSymbol, new SingleClosure(2, env, globals));
}
public Flowable DefineCore(Environment env,Globals globals){
((Sexp)env.defineVariable(Symbols.ListSymbol, (Compound)Compound.nil)).forceAllSolutions();
return env.defineVariable(Symbols.CoreSymbol, new SingleClosure(0, env, globals));
}
/// <summary>
/// (x) binds ValueSymbol to x, while nil or any longer list gives the empty stream.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals){
Frame frame = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
frame = frame.addBinding(new Binding(Symbols.ValueSymbol, exp.car));
return frame;
}
return KStream.theEmptyStream;
}

      public SingleConstructor(Environment e, Globals g) : base(Symbols.SingleTypeSymbol)
      {
        env = e;
        globals = g;
        type = Symbols.TypeNameSymbol;
        e.defineVariable(Symbols.TypeNameSymbol, this);
      }
    }

    /// <summary>
    /// Dispatches the same way as SingleClosure; only the bodies and the ifmethod labels 2083 and
    /// 2084 differ.
    /// </summary>
    public class PairClosure : ClosureAtom
    {
        private int closureid = 0;
        public PairClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            Flowable fstream = null;
            switch (closureid)
            {
                case (2):
                    fstream = MatchHead(args, env, globals);
                    if (fstream != KStream.theEmptyStream)
                        value = ClosureBody(env.adjoin((Frame)fstream.getHead()), globals);
                    break;
                case (1):
                    if (args == Compound.nil)
                    {
                        fstream = PairFrame.nil;
                        value = ApplyBody(env.adjoin((Frame)fstream.getHead()), globals);
                    }
                    else
                        fstream = KStream.theEmptyStream;
                    break;
                case (0):
                    if (args == Compound.nil)
                    {
                        fstream = PairFrame.nil;
                        value = CoreBody(env.adjoin((Frame)fstream.getHead()), globals);
                    }
                    else
                        fstream = KStream.theEmptyStream;
                    break;
            }
            if (fstream == KStream.theEmptyStream)
                if (exp == Symbols.EmptyMarkSymbol)
                    return KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        return exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return value;
        }
        public override Flowable ifmethod(int label, Environment env,
																	    Globals globals)
        {
            Flowable value = null;
            switch (label)
            {
                // Label 2083 reads the ListSymbol value and 2084 replaces it with the ApplySymbol
                // closure's result, mirroring SingleClosure's labels 2085 and 2086.
                case 2083:
                    value = env.lookupVariable(Symbols.ListSymbol);
                    break;
                case 2084:
                    value = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply((Compound)Compound.nil, null, globals));
                    break;
            }
            return value;
        }
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
                return frame;
                
            }
            return KStream.theEmptyStream;
        }
        // $equal-bit-xor (label 2083, after $bit-xor): (try-to-contract-op self ($= l ($bit-xor l r))),
        // as TypeDeclarer's $equal-bit-or builds $bit-or; it read CombineSymbol, the unary $-'s
        // calc-type function.
        public Flowable ClosureBody(Environment env, Globals globals)
               => env.lookupVariable(Symbols.MapSymbol).apply(env.lookupVariable(Symbols.ProductSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.ZipSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.TypeOperators.Symbols.TargetBitXorSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Applies PairSymbol's value to the two-element list (First Tail), the two names that
        /// PairConstructor.match binds.
        /// </summary>
        public Flowable ApplyBody(Environment env, Globals globals)
                    => env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        
        /// <summary>
        /// Works as in SingleClosure, but the callback labels passed to ifinternalfunction are 2084
        /// and 2083.
        /// </summary>
        public Flowable CoreBody(Environment env, Globals globals)
                    => env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2084, 2083, this, env, globals));
    }

    /// <summary>
    /// Same structure as SingleConstructor, but it uses PairClosure and a two-argument matcher
    /// identical to CollectConstructor's.
    /// </summary>
    public class PairConstructor : TypeConstructor
    {
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
        env.declareType(Symbols.TypeNameSymbol);
        return env.defineVariable(functor, new PairConstructor(env, globals));
      }
      
        public override void execbody(Environment env, Globals globals)
        {
DefineCore(env,globals).forceAllSolutions();
env.defineVariable(Symbols.ApplySymbol, new PairClosure(1, env, globals));
env.defineVariable(Symbols.ClosureSymbol, new PairClosure(2, env, globals));
}
public Flowable DefineCore(Environment env,Globals globals){
((Sexp)env.defineVariable(Symbols.ListSymbol, (Compound)Compound.nil)).forceAllSolutions();
return env.defineVariable(Symbols.CoreSymbol, new PairClosure(0, env, globals));
}
public override Flowable match(Compound exp, Environment env, Globals globals){
Frame frame = PairFrame.nil;
// Exactly two arguments are required: (a b) binds First=a and Tail=b, and any other length gives
// the empty stream.
if (exp.Length()== 2)
{
frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
exp = exp.cdr;
return frame;
}
return KStream.theEmptyStream;
}

      /// <summary>
      /// The base receives PairTypeSymbol, and the instance registers itself under TypeNameSymbol
      /// just as the other two constructors do.
      /// </summary>
      public PairConstructor(Environment e, Globals g) : base(Symbols.PairTypeSymbol)
      {
        env = e;
        globals = g;
        type = Symbols.TypeNameSymbol;
        e.defineVariable(Symbols.TypeNameSymbol, this);
      }
    }
}
