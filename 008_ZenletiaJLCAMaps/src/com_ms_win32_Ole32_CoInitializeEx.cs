/*
 * Matches an argument expression against a fixed nested pattern and, when it matches, evaluates a
 * chain of environment-bound functions over the captured pieces. apply binds the incoming
 * arguments to one variable, and Evaluate reads that variable's head and passes it to
 * MatchPattern. MatchPattern checks the outer functor, and MatchFirst and BindFirst capture two
 * parts of the first argument. The remaining two arguments are bound later by BindRest through the
 * call continuation. The resulting frame is adjoined to the environment before BuildResult reads
 * those bindings back by name.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using _SFUNCTIONS = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
using _SVARIABLES = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CoInitializeEx : ClosureAtom
	{
		public com_ms_win32_Ole32_CoInitializeEx(Environment env) : base(env)
		{

		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// mmpat binds args under z118155 and returns the environment that Evaluate reads the
			// value back from.
			Environment newEnv = MUtils.mmpat(_SVARIABLES.z118155, args, env);
			return Evaluate(newEnv, globals);
		}
		public Flowable Evaluate(Environment newEnv, Globals globals)
		{
			Sexp head = newEnv.lookupVariable(_SVARIABLES.z118155).getHead();
			Frame frame = PairFrame.nil;
			Flowable recD = null;
			// A non-empty stream means the pattern matched. Only its first frame is used, so any
			// later alternative matches are ignored.
			if((recD = MatchPattern(head, frame, newEnv, globals)) != KStream.theEmptyStream)
			{
				newEnv = newEnv.adjoin((Frame)recD.getHead());
				return BuildResult(newEnv, globals);
			}
			else if ((recD = MatchDefault(head, PairFrame.nil, newEnv, globals)) != KStream.theEmptyStream)
			{
				// MatchDefault hands back the frame it receives, so this branch yields
				// Compound.nil unless that frame is the empty stream.
				newEnv = newEnv.adjoin((Frame)recD.getHead());
				return Compound.nil;
			}
			// Globals.FALSE is reached only when both matches yield the empty stream.
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable BuildResult(Environment env, Globals globals)
		{
			// The first two calls run only for their effects. forceAllSolutions drains each lazy
			// result so those effects happen before the return value is built. Each cross with
			// consFunc and nil wraps a value into a one-element argument list.
			env.lookupVariable(_SVARIABLES.m18160).apply(env.lookupVariable(_SVARIABLES.m21524).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(_SVARIABLES.m21538).apply(env.lookupVariable(_SVARIABLES.m18172).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// The result is z118191 applied to a two-element list. The first element is m18162
			// over [z118163([m18164()]), z121767]. The second is m18192 over m18178 of each value
			// bound by BindRest.
			return env.lookupVariable(_SVARIABLES.z118191).apply(env.lookupVariable(_SVARIABLES.m18162).apply(env.lookupVariable(_SVARIABLES.z118163).apply(env.lookupVariable(_SVARIABLES.m18164).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null,  globals).cross((InternalFunction)	Compound.consFunc, ((Sexp)_SFUNCTIONS.z121767).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(_SVARIABLES.m18192).apply(env.lookupVariable(_SVARIABLES.m18178).apply(env.lookupVariable(_SVARIABLES.m18740).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(_SVARIABLES.m18178).apply(env.lookupVariable(_SVARIABLES.z118741).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		
		{
			// wfeFunctorCheckExpression returns null when the functor does not fit; otherwise the
			// cdr of its result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)_SVARIABLES.m18188)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The first argument is matched immediately. The remaining arguments are matched
				// later, once for each frame this produces.
				Flowable flowable = MatchFirst(exp.car, cframe, env, globals);
				com_ms_win32_Ole32_CoInitializeEx func = this;
				int label = 0;
				object[] state = new object[3] 
				    {
				      exp.cdr, env, globals
				    };
				    // flatmap applies label 0 to each frame MatchFirst yields. The rest of the
				    // list, env and globals are carried in state, which call unpacks in the same
				    // order.
				    return flowable.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) func, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			    // The arguments after the first must number exactly two, bound to m18740 then
			    // z118741. For an argument list (first a b), the rest (a b) binds a and b, while
			    // one or three remaining elements yield the empty stream.
			    if (exp.Length() == 2)
			    {
					cframe = cframe.addBinding(new Binding(_SVARIABLES.m18740, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(_SVARIABLES.z118741, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
			    }
			    return KStream.theEmptyStream;
		}
		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)_SVARIABLES.m18176)) != null)
			    {
			      return BindFirst(((Compound) exp).cdr, cframe, env, globals);
			    }
			    return KStream.theEmptyStream;
		}
		public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			    // Exactly two arguments are accepted, bound to m18172 then z118173 on top of the
			    // incoming frame.
			    if (exp.Length() == 2)
			    {
					cframe = cframe.addBinding(new Binding(_SVARIABLES.m18172, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(_SVARIABLES.z118173, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
			    }
			    return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry point for MatchArguments: label 0 receives each frame from MatchFirst
		/// as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 0:
					ret = BindRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return ret;
		}
	}
}
