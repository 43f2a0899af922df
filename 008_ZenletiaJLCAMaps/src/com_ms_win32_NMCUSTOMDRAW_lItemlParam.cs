/*
 * Closure object that rewrites the Symbols.m18176 form with two arguments. apply binds the
 * argument list under Symbols.z118155, and the pattern step matches the head of that binding. A
 * successful match runs applylItemlParam on the extended environment. A failed match returns
 * Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMCUSTOMDRAW_lItemlParam : ClosureAtom
	{
		public com_ms_win32_NMCUSTOMDRAW_lItemlParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// mmpat builds, from the whole argument list and the captured env, the environment
			// that applylItemlParam_pat1 reads Symbols.z118155 back from.
			environment = MUtils.mmpat(Symbols.z118155, args, env);
			return applylItemlParam_pat1(environment, globals);
		}
		public Flowable applylItemlParam_pat1(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.z118155).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			if ((temp = matchlItemlParam(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return applylItemlParam(env, globals);
			}
			else if ((temp = matchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback branch. matchAny hands back the frame it was given, so the result is
				// Compound.nil whenever that frame differs from the empty stream.
				env = env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable applylItemlParam(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18178 is applied to the first matched argument, bound as m18172. m18162 then
			// receives a two-element list of that value followed by Constants.m19356.
			return env.lookupVariable(Symbols.m18162).apply(env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m19356).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchlItemlParam(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null for any expression not headed by
			// Symbols.m18176. Otherwise the cdr of its result is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
				return matchlItemlParamArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchlItemlParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. Any other count returns the empty stream and
			// sends control to the fallback.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
