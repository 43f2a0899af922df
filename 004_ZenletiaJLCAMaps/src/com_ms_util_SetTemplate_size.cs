/*
 * A Kablok closure whose result depends on which of three shapes the head of its argument
 * xxxx.m5618 has. The match chain is the same as in
 * com_ms_util_SetTemplateEnumerator_hasMoreElements. An xxxx.m5640 term wrapping one two-part
 * xxxx.z15635 term binds those parts to xxxx.z15631 and xxxx.m5632. A bare xxxx.m5644 term takes
 * the second branch, and anything else returns Compound.nil. The first two branches build nested
 * calls to closures looked up in the environment, with argument lists made by cross and
 * Compound.consFunc that end in Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_util_SetTemplate_size : ClosureAtom
	{
		public com_ms_util_SetTemplate_size (Environment env) : base (env)
		{
		}

		/// <summary>
		/// The variable xxxx.m5618 that evaluate reads exists only in the environment that mmpat
		/// returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
			return evaluate(env1, globals);
		}

		public Flowable evaluate(Environment env, Globals globals)
		{
			Sexp head;
			Flowable temp_out;
			Frame b;
			// A match is any result other than KStream.theEmptyStream, and the head of that result
			// is the frame adjoined to env. The cases are tried in order, and the first match
			// decides the result.
			if ((object)KStream.theEmptyStream != (object)(temp_out = matchFirstCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				// The value bound to xxxx.z15631, the first part of the matched xxxx.z15635 term,
				// is passed alone to the closure at xxxx.z15667. That result and the constant
				// xxxxx.z1153 then form the two-item argument list for the closure at xxxx.z15663.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15663).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z1153).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
			} else if ((object)KStream.theEmptyStream != (object)(temp_out = matchSecondCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				// Calls the closure at xxxx.m6598 with three arguments: the result of xxxx.z15713
				// applied to the no-argument result of xxxx.m5714, then xxxxx.z1153, then the
				// no-argument result of xxxx.m5720. C# evaluates a call's receiver before its
				// arguments, so the xxxx.z15713 call runs before the xxxx.m5720 call.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m6598).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15713).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5714).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z1153).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5720).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals);
			} else if ((object)KStream.theEmptyStream != (object)(temp_out = matchDefaultCase(head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead(), b = PairFrame.nil, env, globals))) {
				env = env.adjoin(temp_out.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
        }

		public Flowable matchDefaultCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			return cframe;
		}

		/// <summary>
		/// Matches only an xxxx.m5644 term with no arguments. Any argument sends the value on to
		/// the default case.
		/// </summary>
		public Flowable matchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)) != null)
				return matchSecondCaseArguments(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchSecondCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if ((object) exp == (object) Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
    
		public Flowable matchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
				return matchFirstCaseArguments(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow xxxx.m5640, and that element is then checked for
			// the functor xxxx.z15635.
			if ((!((object) exp == (object) Compound.nil)) && ((object) ((Compound) exp).cdr == (object) Compound.nil))
				return matchFirstCaseArgument(((Compound)exp).car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable matchFirstCaseArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ Sexp result;
			if ((result = WfeHelper.wfeFunctorCheckExpression(exp, 
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
				return bindFirstCaseArgumentParts(((Compound)result).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the two parts in order: parts (p q) give xxxx.z15631 = p and xxxx.m5632 = q. Any
		/// other count rejects, and evaluate moves on to the next case.
		/// </summary>
		public Flowable bindFirstCaseArgumentParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if ((2) == (((Compound) exp).Length()))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, ((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, ((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
