/*
 * Handles a call by binding its argument list under xxxx.z118155 and checking whether that
 * expression has the functor xxxx.m18176 with exactly two arguments. apply passes the bound
 * environment to Dispatch, which tries MatchFunctor first and MatchDefault second. On a functor
 * match, the argument bindings are adjoined to the environment and Translate builds the result
 * from the first argument and the constant xxxxx.m20506.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.streams;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMREBARCHILDSIZE_rcChild : ClosureAtom
	{
		public com_ms_win32_NMREBARCHILDSIZE_rcChild(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// mmpat binds the incoming args under xxxx.z118155, and Dispatch reads that same key
			// back, so both places must use one key.
			matched = MUtils.mmpat(xxxx.z118155, args, env);
			return Dispatch(matched, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The empty stream means no match. Any other result carries the bindings frame as its
			// head, and that frame is adjoined so Translate can look up the matched arguments.
			if ((result = MatchFunctor(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Translate(env, globals);
			}
			else if ((result = MatchDefault(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable Translate(Environment env, Globals globals)
		{
			{
				((env.lookupVariable(xxxx.m18160)).apply(((env.lookupVariable(xxxx.z120467)).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
				((env.lookupVariable(xxxx.m18160)).apply(((env.lookupVariable(xxxx.m19306)).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
				((env.lookupVariable(xxxx.m18160)).apply(((env.lookupVariable(xxxx.m19156)).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
				{
					// Applies m18178 to the first matched argument, then applies m18162 to the
					// two-element list of that result and m20506. For example, argument a gives
					// m18162 applied to (m18178(a) m20506).
					return ((env.lookupVariable(xxxx.m18162)).apply(((env.lookupVariable(xxxx.m18178)).apply(((env.lookupVariable(xxxx.m18172)).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.m20506).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals));
				}
			}
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null return means the expression lacks the m18176 functor; otherwise the cdr of
			// the returned compound is its argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// Only exactly two arguments match. For (f a b), a is bound to m18172 and b to
				// z118173; one or three arguments give the empty stream.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
					return KStream.theEmptyStream;
			}
		}
	}
}
