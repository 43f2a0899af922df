/*
 * Turns one two-argument expression form into a call assembled from functions found in the
 * environment. apply binds its arguments to a pattern, and Evaluate reads the bound expression
 * back and tries MatchConversion, which accepts only the functor keyed by m30 with exactly two
 * arguments. On a match, the argument frame is adjoined and Convert runs two forced calls through
 * z113 before returning the stream from m16. Otherwise MatchOtherwise decides between Compound.nil
 * and Globals.FALSE.
 */
using System;
using parser = Zenletia.Kablok.Runtime.parser;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using matcher = Zenletia.Kablok.Runtime.matcher;
using kablok = Zenletia.Kablok.Runtime;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PRINTER_INFO_1_Flags : atoms.ClosureAtom
	{
		public com_ms_win32_PRINTER_INFO_1_Flags(environments.Environment env) : base(env){}
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, evaluator.Globals globals)
		{
			 evaluator.environments.Environment env0 = null;
			 env0 = matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			 return Evaluate(env0, globals);
		}
		public streams.Flowable Evaluate(environments.Environment env, evaluator.Globals globals)
		{
			 sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			 streams.Flowable flow = null;
			 environments.Frame cframe = environments.PairFrame.nil;
			// Conversion is tried first, and MatchOtherwise only when it yields the empty stream.
			// Each starts from the empty PairFrame.nil, so no bindings carry over between the two
			// attempts.
			if((flow = MatchConversion(expr, cframe, env, globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)flow.getHead());
				return Convert(env, globals);
			}
			else if((flow = MatchOtherwise(expr, environments.PairFrame.nil, env, globals)) != streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)flow.getHead());
				return compounds.Compound.nil;
			}
			return evaluator.Globals.FALSE;
		}
		public streams.Flowable MatchOtherwise(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe;
		}
		public streams.Flowable Convert(environments.Environment env, evaluator.Globals globals)
		{
			// Both calls hand z113 a one-element list, the looked-up value consed onto
			// Compound.nil. forceAllSolutions drains each result at once, so these effects happen
			// in order, m2950 then z12931, before the returned stream is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2950).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).forceAllSolutions();
			// Calls m32 on a list holding the first matched argument (m26), then passes m16 a
			// two-element list of that result followed by the constant z133. The m16 stream is
			// returned without forceAllSolutions.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z133.cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)), null, globals);
		}
		public streams.Flowable MatchConversion(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return BindArguments(((sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 else
				return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds by position and returns the frame itself as the match. Example: arguments (a b)
		/// have Length 2, so m26 is bound to a and z127 to b; (a) or (a b c) bind nothing and give
		/// the empty stream.
		/// </summary>
		public streams.Flowable BindArguments(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return streams.KStream.theEmptyStream;
		}
	}
}
