/*
 * Two closure atoms for the Kablok runtime, each applied by binding its arguments to the
 * expression symbol and then evaluating that binding through two matchers in turn. apply builds an
 * environment from the captured one, evaluate reads the bound expression back, tries matchFirst
 * and then matchSecond, and on a hit adjoins the returned frame before producing its result. Both
 * classes have identical bodies and share the static symbols of the Symbols class at the end,
 * which sits in its own namespace and is imported above.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_joufsgbdft00_nmtq;
using InvalidOperationException = System.InvalidOperationException;

namespace Zenletia.JLCA.Maps
{
using Kablok = Zenletia.Kablok.Runtime;

/// <summary>
/// Closure atom whose result is one of three outcomes: the value bound to not-map, the empty
/// compound, or the runtime FALSE value.
/// </summary>
public class java_security_interfaces_DSAPrivateKey: Kablok.parser.sexpressions.atoms.ClosureAtom {

     /// <summary>
     /// Passes the defining environment to the ClosureAtom base; apply later matches arguments
     /// against this.env.
     /// </summary>
     public java_security_interfaces_DSAPrivateKey(Kablok.evaluator.environments.Environment env): base(env){
     }


    /// <summary>
    /// The exp argument is not read here; only args and globals reach evaluate.
    /// </summary>
    public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args,Kablok.evaluator.streams.Flowable exp,Kablok.evaluator.Globals globals){
         Kablok.evaluator.environments.Environment env=null;
         // evaluate depends on expressionSymbol being bound in the environment mmpat returns,
         // since its first step looks that symbol up.
         env=Kablok.matcher.MUtils.mmpat(Symbols.expressionSymbol,args,this.env);
        return evaluate(env,globals);
    }



    ///
    /// 
    /// @param env environment
    /// @param globals globals
    /// @return the evaluation
    ///
    public Kablok.evaluator.streams.Flowable  evaluate( Kablok.evaluator.environments.Environment env,Kablok.evaluator.Globals globals){
        // Only the head of the bound value is used, so the first element of whatever was bound to
        // expression becomes the matchers' input.
        Kablok.parser.sexpressions.Sexp expr=env.lookupVariable(Symbols.expressionSymbol).getHead();
         Kablok.evaluator.streams.Flowable result=null;

        // Each matcher starts from the empty PairFrame, and a reference comparison against the
        // shared empty stream decides whether it matched, so a matcher signals failure only by
        // returning that exact instance.
        if(( result=matchFirst(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // The frame at the head of the result is layered over env so its bindings are visible
            // to the lookup that follows.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
            // The answer is whatever the matcher frame, or an outer frame, binds to not-map.
            return env.lookupVariable(Symbols.notMapSymbol); } else 
        
        if(( result=matchSecond(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // Reached only after the first test fails; the frame is adjoined but nothing reads it,
            // since this branch returns the empty compound.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
            return Kablok.parser.sexpressions.compounds.Compound.nil; } else 
        return Kablok.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Returns its incoming frame unchanged without inspecting expr, so when called from evaluate
    /// it yields PairFrame.nil.
    /// </summary>
    public Kablok.evaluator.streams.Flowable matchSecond(Kablok.parser.sexpressions.Sexp expr,Kablok.evaluator.environments.Frame cframe,Kablok.evaluator.environments.Environment  env,Kablok.evaluator.Globals globals){
        return cframe;
    }

    /// <summary>
    /// Like matchSecond, hands back the frame it was given, ignoring expr, env and globals.
    /// </summary>
    public Kablok.evaluator.streams.Flowable matchFirst(Kablok.parser.sexpressions.Sexp expr,Kablok.evaluator.environments.Frame cframe,Kablok.evaluator.environments.Environment  env,Kablok.evaluator.Globals globals){
        return cframe;
    }
}
/// <summary>
/// Same structure as the class above: identical apply, evaluate and matchers, differing only in
/// type name.
/// </summary>
public class java_security_interfaces_DSAPublicKey: Kablok.parser.sexpressions.atoms.ClosureAtom {

     public java_security_interfaces_DSAPublicKey(Kablok.evaluator.environments.Environment env): base(env){
     }


    /// <summary>
    /// Binds args under expressionSymbol in the captured environment, then defers entirely to
    /// evaluate.
    /// </summary>
    public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args,Kablok.evaluator.streams.Flowable exp,Kablok.evaluator.Globals globals){
         Kablok.evaluator.environments.Environment env=null;
         env=Kablok.matcher.MUtils.mmpat(Symbols.expressionSymbol,args,this.env);
        return evaluate(env,globals);
    }



    ///
    /// 
    /// @param env environment
    /// @param globals globals
    /// @return the evaluation
    ///
    public Kablok.evaluator.streams.Flowable  evaluate( Kablok.evaluator.environments.Environment env,Kablok.evaluator.Globals globals){
        Kablok.parser.sexpressions.Sexp expr=env.lookupVariable(Symbols.expressionSymbol).getHead();
         Kablok.evaluator.streams.Flowable result=null;

        // A result from matchFirst other than the empty stream returns the not-map binding;
        // otherwise matchSecond decides between the empty compound and FALSE.
        if(( result=matchFirst(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
            return env.lookupVariable(Symbols.notMapSymbol); } else 
        
        if(( result=matchSecond(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
            return Kablok.parser.sexpressions.compounds.Compound.nil; } else 
        return Kablok.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Returns the frame it receives, so its outcome matches matchFirst's for the same call.
    /// </summary>
    public Kablok.evaluator.streams.Flowable matchSecond(Kablok.parser.sexpressions.Sexp expr,Kablok.evaluator.environments.Frame cframe,Kablok.evaluator.environments.Environment  env,Kablok.evaluator.Globals globals){
        return cframe;
    }

    public Kablok.evaluator.streams.Flowable matchFirst(Kablok.parser.sexpressions.Sexp expr,Kablok.evaluator.environments.Frame cframe,Kablok.evaluator.environments.Environment  env,Kablok.evaluator.Globals globals){
        return cframe;
    }
}
}

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz_joufsgbdft00_nmtq{
using Kablok = Zenletia.Kablok.Runtime;
   
     /// <summary>
     /// Each symbol is fetched through SymbolTable.getSymbol once, when the class initializes, and
     /// kept in a public static field so both map classes look up the same atoms.
     /// </summary>
     public class Symbols {
public static Kablok.parser.sexpressions.atoms.SymbolAtom arrowSymbol=Kablok.parser.SymbolTable.getSymbol("->");
public static Kablok.parser.sexpressions.atoms.SymbolAtom percentDotSymbol=Kablok.parser.SymbolTable.getSymbol("%dot");
public static Kablok.parser.sexpressions.atoms.SymbolAtom aSymbol=Kablok.parser.SymbolTable.getSymbol("a");
public static Kablok.parser.sexpressions.atoms.SymbolAtom dollarDotSymbol=Kablok.parser.SymbolTable.getSymbol("$dot");
public static Kablok.parser.sexpressions.atoms.SymbolAtom percentFalseSymbol=Kablok.parser.SymbolTable.getSymbol("%false");
public static Kablok.parser.sexpressions.atoms.SymbolAtom percentParamSymbol=Kablok.parser.SymbolTable.getSymbol("%param");
public static Kablok.parser.sexpressions.atoms.SymbolAtom percentCallSymbol=Kablok.parser.SymbolTable.getSymbol("%call");
public static Kablok.parser.sexpressions.atoms.SymbolAtom bSymbol=Kablok.parser.SymbolTable.getSymbol("b");
public static Kablok.parser.sexpressions.atoms.SymbolAtom dollarCallSymbol=Kablok.parser.SymbolTable.getSymbol("$call");
public static Kablok.parser.sexpressions.atoms.SymbolAtom percentIdSymbol=Kablok.parser.SymbolTable.getSymbol("%id");
/// <summary>
/// Key under which apply binds the call arguments and from which evaluate reads them back.
/// </summary>
public static Kablok.parser.sexpressions.atoms.SymbolAtom expressionSymbol=Kablok.parser.SymbolTable.getSymbol("expression");
public static Kablok.parser.sexpressions.atoms.SymbolAtom notMapPropertySymbol=Kablok.parser.SymbolTable.getSymbol(">>not-map");
/// <summary>
/// Variable evaluate looks up to produce its result after a matchFirst hit.
/// </summary>
public static Kablok.parser.sexpressions.atoms.SymbolAtom notMapSymbol=Kablok.parser.SymbolTable.getSymbol("not-map");
public static Kablok.parser.sexpressions.atoms.SymbolAtom oldParamsPropertySymbol=Kablok.parser.SymbolTable.getSymbol(">>old-params");
}
}
