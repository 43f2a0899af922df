/*
 * Turns a call into a translation when its argument, bound under xxxx.z118155, is an m18176
 * expression with two arguments. apply binds the arguments, and Dispatch tries MatchFunctor and
 * then MatchDefault. A successful match adjoins the argument bindings to the environment, and
 * Translate returns a result built from the first argument paired with the constant xxxxx.z120449.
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
	public class com_ms_win32_NMREBARCHILDSIZE_uBand : ClosureAtom
	{
		public com_ms_win32_NMREBARCHILDSIZE_uBand(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// mmpat binds the args under the same key that Dispatch later reads with
			// lookupVariable.
			matched = MUtils.mmpat(xxxx.z118155, args, env);
			return Dispatch(matched, globals);
		}
		public Flowable Dispatch(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// A result other than the empty stream holds the bindings frame as its head. Adjoining
			// that frame lets Translate resolve m18172.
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
					// Builds the list (m18178(first argument) z120449) and applies m18162 to it.
					// Only the first matched argument, m18172, feeds the result.
					return ((env.lookupVariable(xxxx.m18162)).apply(((env.lookupVariable(xxxx.m18178)).apply(((env.lookupVariable(xxxx.m18172)).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals)).cross((InternalFunction)Compound.consFunc, ((Sexp)xxxxx.z120449).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals));
				}
			}
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the expression has the m18176 functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// A length of two is required: the first element binds to m18172, the second to
				// z118173, and any other length yields the empty stream.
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
