/*
 * Rewrites a single expression form when called as a closure in the Kablok runtime. The arguments
 * are bound to Symbols.z118155, and the head of that binding is checked for the Symbols.m18176
 * form with exactly two arguments. On a match those arguments are layered onto the environment and
 * applyhdr computes the result. Otherwise the call yields Compound.nil or Globals.FALSE.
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
	public class com_ms_win32_NMCUSTOMDRAW_hdr : ClosureAtom
	{
		public com_ms_win32_NMCUSTOMDRAW_hdr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			environment = MUtils.mmpat(Symbols.z118155, args, env);
			return applyhdr_pat1(environment, globals);
		}
		public Flowable applyhdr_pat1(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(Symbols.z118155).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// Matchers signal failure with KStream.theEmptyStream. On success the head of the
			// returned value is the frame of new bindings, which adjoin must add before applyhdr
			// looks them up.
			if ((temp = matchhdr(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)temp.getHead());
				return applyhdr(env, globals);
			}
			else if ((temp = matchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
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
		public Flowable applyhdr(Environment env, Globals globals)
		{
			// Each of the three calls wraps one looked-up value by consing it onto Compound.nil
			// and runs Symbols.m18160 on it. forceAllSolutions drains each result, so these calls
			// run fully, in this order, before the return value is built.
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.z119305).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19156).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.m18162).apply(env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m19346).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchhdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
				return matchhdrArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable matchhdrArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (m18176 a b), m18172 is bound to a and z118173 to b. With one or three arguments
			// the empty stream comes back, so applyhdr_pat1 falls through to matchAny.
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
