/*
 * Matches a call expression whose functor is m18188, whose first argument is an m18176 form with
 * two parts and which has four further arguments, then rewrites it into a new expression built
 * from those parts. apply binds the incoming args under z118155, and Evaluate takes their head and
 * tries MatchCall. The chain MatchCall, MatchCallArguments, MatchTarget, BindTarget, then call
 * label 0 and BindArguments, threads one Frame and adds bindings as it goes. A matched frame is
 * adjoined to the environment before Rewrite reads the bindings back by symbol, so that order is
 * needed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
namespace Zenletia.JLCA.Maps
{

    
    /// <summary>
    /// Environment passed in is kept by ClosureAtom and used by apply as the base for matching.
    /// </summary>
    public class com_ms_win32_Ole32_CoGetClassObject : ClosureAtom
    {
    	public com_ms_win32_Ole32_CoGetClassObject(Environment env) : base(env)
    	{
    	}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Environment env2 = null;
            // MUtils.mmpat binds args to the symbol z118155 in a new environment, which Evaluate
            // reads back.
            env2 = MUtils.mmpat(MapSymbols.xxxx.z118155, args, env);
            return Evaluate(env2, globals);
        }

        /// <summary>
        /// Failed matches return KStream.theEmptyStream, so each branch compares against it. A full
        /// match is rewritten, a default match gives Compound.nil, and otherwise the result is
        /// Globals.FALSE.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
        	Sexp sexp = env.lookupVariable(MapSymbols.xxxx.z118155).getHead();
        	Flowable solution = null;
        	Frame cframe = PairFrame.nil;
        	if ((solution = MatchCall(sexp, cframe, env, globals))!=KStream.theEmptyStream)
        	{
            	// The head of the solution is taken as the frame of bindings, so Rewrite can find
            	// them by symbol.
            	env = env.adjoin((Frame)solution.getHead());
				return Rewrite(env, globals);
        	}
        	else if ((solution = MatchDefault(sexp, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
        	{
            	env = env.adjoin((Frame)solution.getHead());
				return Compound.nil;
        	}
        	else                                   return Globals.FALSE;
        }

        /// <summary>
        /// Gives back the frame it is handed, so this branch is taken unless that frame is the
        /// empty stream itself.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Reads the bindings made by BindTarget and BindArguments, so it is only valid after the
        /// environment has been adjoined with a matched frame.
        /// </summary>
        public Flowable Rewrite(Environment env, Globals globals)
        {
			// forceAllSolutions runs these applications at once; their results are discarded, so
			// they are kept for their effect only.
			env.lookupVariable(MapSymbols.xxxx.m18160).apply(env.lookupVariable(MapSymbols.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18172 is the first part of the target, bound by BindTarget.
			env.lookupVariable(MapSymbols.xxxx.m21538).apply(env.lookupVariable(MapSymbols.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        	// The result applies z118191 to two items: m18162 applied to a z118163 form and the
        	// constant m21654, and m18192 applied to the four bound arguments, each wrapped by
        	// m18178 in the order they were bound.
        	return env.lookupVariable(MapSymbols.xxxx.z118191).apply(env.lookupVariable(MapSymbols.xxxx.m18162).apply(env.lookupVariable(MapSymbols.xxxx.z118163).apply(env.lookupVariable(MapSymbols.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (MapSymbols.xxxxx.m21654).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m18192).apply(env.lookupVariable(MapSymbols.xxxx.m18178).apply(env.lookupVariable(MapSymbols.xxxx.m18740).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m18178).apply(env.lookupVariable(MapSymbols.xxxx.z118741).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m18178).apply(env.lookupVariable(MapSymbols.xxxx.m18742).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m18178).apply(env.lookupVariable(MapSymbols.xxxx.z118743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			// wfeFunctorCheckExpression returns null when the functor is not m18188, so the match
			// fails with the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m18188))!=null)  return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
			else                                 return KStream.theEmptyStream;
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The target is matched first; flatmap then passes each resulting frame to call with
            // label 0, and state carries the remaining arguments, env and globals.
            if (exp!=Compound.nil)	  return MatchTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{(Compound)exp.cdr, env, globals}));
            else                      return KStream.theEmptyStream;
        }

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly four remaining arguments are needed; for example, five arguments after the
            // target give the empty stream.
            if (exp.Length()==4) {cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m18740, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z118741, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m18742, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z118743, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            return cframe;
}
            else                          return KStream.theEmptyStream;
        }

        /// <summary>
        /// The target must itself be an m18176 form whose parts are bound by BindTarget.
        /// </summary>
        public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m18176))!=null)  return BindTarget(((Compound)exp).cdr, cframe, env, globals);
			else                                 return KStream.theEmptyStream;
        }

        public Flowable BindTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two parts are needed, bound in order to m18172 and z118173.
            if (exp.Length()==2) {cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m18172, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z118173, (Flowable)exp.car));
            exp = (Compound)exp.cdr;
            return cframe;
}
            else                          return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 0 is the only case; it unpacks the state from MatchCallArguments and takes arg as
        /// the frame. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
      Flowable returnV = null;
      switch (label)
      {
      case 0:
      returnV = BindArguments((Compound)state[(0)], (Frame)arg, ((Environment)state[(1)]), ((Globals)state[(2)]));
      break;
      }
      return returnV;
        }
    }
}
