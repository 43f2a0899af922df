/*
 * Lazily fills three values in the closure's environment: Type, Handle and CompleteName. Each is
 * tested with NullPredicate, and the result is flat-mapped through an ifinternalfunction that
 * calls back into ifmethod with one of two labels. One label returns the stored value; the other
 * computes a new value and stores it. The closureid fixed at construction picks the stage in
 * apply. Id 0 checks Type directly, while ids 1 and 3 build a second closure with id 2 or 4 that
 * checks Handle or CompleteName. Every stage runs in a new frame adjoined to the captured
 * environment.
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
    public class CombinationClosure : ClosureAtom
    {

        /// <summary>
        /// Stage selector read only by apply. Ids 0 to 4 each have a case; any other value makes
        /// apply return null.
        /// </summary>
        int closureid=0;

        //methods
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Label pairs 1647/1648, 1649/1650 and 1651/1652 belong to the Type, Handle and
            // CompleteName checks. An unknown label leaves ts null.
            Flowable ts = null;
            switch(label)
            {
#region AIL
#endregion
#region AIL_SWITCH
                // Returns the value SymbolStage4 copied into Temp and leaves CompleteName
                // unchanged.
                case 1651 : {
    ts = env.lookupVariable(SymbolCatalog.Temp);
    break;
}
case 1652 : {
    // Calls GetHandle with no arguments and conses the handle onto nil to form a one-element
    // argument list for StGetCompleteName. The result is stored in CompleteName, and the stream
    // from setVariable is returned.
    ts = env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals));
    break;
}
case 1649 : {
    // Returns Temp, which SymbolStage2 bound to the current Handle.
    ts = env.lookupVariable(SymbolCatalog.Temp);
    break;
}
case 1650 : {
    ts = env.setVariable(SymbolCatalog.Handle, env.lookupVariable(SymbolCatalog.CalcHandle).apply((Compound)Compound.nil, null, globals));
    break;
}
case 1647 : {
    // Type is read directly because SymbolStage0 never copies it into Temp.
    ts = env.lookupVariable(SymbolCatalog.Type);
    break;
}
case 1648 : {
    ts = env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply((Compound)Compound.nil, null, globals));
    break;
}
#endregion
#region AIL_END
#endregion
            }
            return ts;
        }





        //constructor
        public CombinationClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
#region AIL
#endregion
#region AIL_CONSTRUCTOR
  // Only the stage id is kept here. env goes to the base class and is what apply adjoins frames
  // onto; globals is not stored.
  this.closureid = cid;
#endregion
#region AIL_END
#endregion
        }




        /// <summary>
        /// Entry for id 3: wraps the current stage environment in a new closure with id 4 and
        /// applies it with no arguments, so SymbolStage4 runs one adjoined frame deeper.
        /// </summary>
        public Flowable SymbolStage3(Environment env, Globals globals) { 
	return new CombinationClosure(4, env, globals).apply((Compound)Compound.nil, null, globals); 
}
public Flowable SymbolStage4(Environment env, Globals globals) { 
	// Temp is defined in the frame adjoined by apply, not in the captured environment. Forcing all
	// solutions makes the binding take effect before Temp is read on the next line.
	env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.CompleteName)).forceAllSolutions();
	// Each NullPredicate result on Temp becomes the stream of either case 1652 (compute and store)
	// or case 1651 (return Temp).
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1652, 1651, this, env, globals));
}
public Flowable SymbolStage1(Environment env, Globals globals) { 
	// Entry for id 1, the same shape as SymbolStage3 but creating id 2.
	return new CombinationClosure(2, env, globals).apply((Compound)Compound.nil, null, globals); 
}
public Flowable SymbolStage2(Environment env, Globals globals) { 
	env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Handle)).forceAllSolutions();
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1650, 1649, this, env, globals));
}
public Flowable SymbolStage0(Environment env, Globals globals) { 
	// Unlike the Handle and CompleteName stages, Type goes straight into NullPredicate with no
	// Temp copy and no second closure.
	return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1648, 1647, this, env, globals));
}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret=null;
            // Works only as a flag: PairFrame.nil means a stage ran, and theEmptyStream means args
            // was not nil.
            Flowable evalargs=null;
            switch(this.closureid)
            {
                case 4:
                    // Stages take no arguments. With nil args, id 4 runs SymbolStage4 in a frame
                    // adjoined from the head of PairFrame.nil.
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = SymbolStage4(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 2:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = SymbolStage2(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 3:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = SymbolStage3(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 1:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = SymbolStage1(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
                case 0:
                    if (args == Compound.nil) {
	                evalargs = PairFrame.nil;
	                ret = SymbolStage0(env.adjoin(((PairFrame)evalargs).getHead()), globals);
                }
                else
                    evalargs = KStream.theEmptyStream;
                break;
            }
            // Fallback for non-nil args. If exp is CallXOperator the call yields the empty stream;
            // a SymbolAtom exp is returned as is; anything else throws, with the message "Out of
            // the language" when exp is null.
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
