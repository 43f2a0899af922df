/*
 * Lazily fills Parent, Path and FromUserPredicate in the closure's environment. Each value is
 * derived by passing the result of GetHandle to StGetParent, StGetPath or StIsFromUser. apply
 * chooses a stage from closureid. The even ids 0, 2 and 4 only create a second closure with id 1,
 * 3 or 5 over their own adjoined frame. That odd-id stage copies the current value into a local
 * Temp, tests it with NullPredicate, and lets ifinternalfunction call back into ifmethod. One
 * label of each pair returns Temp; the other computes and stores the value.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.LogicRules
{
    public class CrossProductClosure : ClosureAtom
    {

        /// <summary>
        /// Stage selector for apply. Ids 0 to 5 each have a case; any other id makes apply return
        /// null.
        /// </summary>
        int closureid=0;

        //methods
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Label pairs 1653/1654, 1655/1656 and 1657/1658 serve the Parent, Path and
            // FromUserPredicate checks. An unlisted label returns null.
            Flowable ts = null;
            switch(label)
            {
#region AIL
#endregion
#region AIL_SWITCH
                // Returns the FromUserPredicate value that ConsStage5 copied into Temp.
                case 1657 : {
    ts = env.lookupVariable(SymbolCatalog.Temp);
    break;
}
case 1658 : {
    // GetHandle is called with no arguments, and its result is consed onto nil to form the single
    // argument of StIsFromUser. The answer is stored in FromUserPredicate, and the stream from
    // setVariable becomes the branch result.
    ts = env.setVariable(SymbolCatalog.FromUserPredicate, env.lookupVariable(SymbolCatalog.StIsFromUser).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals));
    break;
}
case 1655 : {
    // Returns Temp, which ConsStage3 bound to the current Path.
    ts = env.lookupVariable(SymbolCatalog.Temp);
    break;
}
case 1656 : {
    // Same derivation as case 1658, but through StGetPath into Path.
    ts = env.setVariable(SymbolCatalog.Path, env.lookupVariable(SymbolCatalog.StGetPath).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals));
    break;
}
case 1653 : {
    // Returns Temp, which ConsStage1 bound to the current Parent.
    ts = env.lookupVariable(SymbolCatalog.Temp);
    break;
}
case 1654 : {
    // Stores StGetParent of the current handle as Parent.
    ts = env.setVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.StGetParent).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals));
    break;
}
#endregion
#region AIL_END
#endregion
            }
            return ts;
        }





        //constructor
        public CrossProductClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
#region AIL
#endregion
#region AIL_CONSTRUCTOR
  // Only the id is stored. The environment passed to the base class is the one apply later adjoins
  // frames onto.
  this.closureid = cid;
#endregion
#region AIL_END
#endregion
        }




        /// <summary>
        /// Entry for id 4: closes a new closure with id 5 over this stage's frame and applies it
        /// with no arguments.
        /// </summary>
        public Flowable ConsStage4(Environment env, Globals globals) { 
	return new CrossProductClosure(5, env, globals).apply((Compound)Compound.nil, null, globals); 
}
public Flowable ConsStage5(Environment env, Globals globals) { 
	// Temp lives in the frame apply adjoined for this stage, so the three checks never share it.
	// forceAllSolutions makes the binding take effect before the lookup on the next line.
	env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.FromUserPredicate)).forceAllSolutions();
	// Each NullPredicate result on Temp is flat-mapped into either case 1658 or case 1657 of
	// ifmethod.
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1658, 1657, this, env, globals));
}
public Flowable ConsStage2(Environment env, Globals globals) { 
	return new CrossProductClosure(3, env, globals).apply((Compound)Compound.nil, null, globals); 
}
public Flowable ConsStage3(Environment env, Globals globals) { 
	env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Path)).forceAllSolutions();
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1656, 1655, this, env, globals));
}
/// <summary>
/// For example, with id 0, apply adjoins one frame and ConsStage0 builds closure 1 over it. That
/// closure's apply adjoins a second frame, and ConsStage1 runs there, copying Parent into Temp.
/// </summary>
public Flowable ConsStage0(Environment env, Globals globals) { 
	return new CrossProductClosure(1, env, globals).apply((Compound)Compound.nil, null, globals); 
}
public Flowable ConsStage1(Environment env, Globals globals) { 
	// Same pattern as ConsStage5, with Parent read into Temp and labels 1654 and 1653.
	env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Parent)).forceAllSolutions();
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1654, 1653, this, env, globals));
}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret=null;
            // Serves as a flag: PairFrame.nil after a stage ran, theEmptyStream when args was not
            // nil, and null when no case matched.
            Flowable evalargs=null;
            switch(this.closureid)
            {
                case 5:
                    // Every stage requires nil args. Its body runs in a new frame built by
                    // adjoining the head of PairFrame.nil to the captured environment.
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage5(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 3:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage3(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 1:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage1(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 4:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage4(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 2:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage2(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 0:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = ConsStage0(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
            }
            // Non-nil args: CallXOperator as exp gives the empty stream, a SymbolAtom exp is
            // returned unchanged, and any other exp throws UnknownErrorException.
            if(evalargs==KStream.theEmptyStream)
                if(exp != SymbolCatalog.CallXOperator)
                {
                    if(exp is SymbolAtom) 
                        ret = exp;
                    else
                        throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
                }
                else
                    ret = KStream.theEmptyStream;
            return ret;
        }
    }
}
