/*
 * Maps a two-argument expression form onto a call that ends with the constant m2980, built from
 * functions looked up in the environment the closure captured. apply binds the arguments to a
 * pattern, and Evaluate checks the bound expression with MatchConversion, whose functor test and
 * argument binding produce the frame that Convert reads. Convert makes two forced calls through
 * z113 and returns m16's stream. If the form does not match, MatchOtherwise chooses between
 * Compound.nil and Globals.FALSE.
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
	public class com_ms_win32_PRINTER_INFO_1_pDescription : atoms.ClosureAtom
	{
		public com_ms_win32_PRINTER_INFO_1_pDescription(environments.Environment env) : base(env){}
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, evaluator.Globals globals)
		{
			 evaluator.environments.Environment env0 = null;
			 env0 = matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			 return Evaluate(env0, globals);
		}
		/// <summary>
		/// Only the head of m8's value is examined. The head of each non-empty flow is cast to
		/// Frame and adjoined, so the bindings it carries are visible to Convert.
		/// </summary>
		public streams.Flowable Evaluate(environments.Environment env, evaluator.Globals globals)
		{
			 sexpressions.Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			 streams.Flowable flow = null;
			 environments.Frame cframe = environments.PairFrame.nil;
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
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2950).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).forceAllSolutions();
			// Built inside out: m32 is applied to a one-element list of the first argument, and
			// its results are consed onto a list holding m2980. m16 receives that two-element
			// list, and its stream is returned without forceAllSolutions, unlike the two calls
			// above.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil), null, globals).cross((streams.InternalFunction)compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2980.cross((streams.InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the empty stream when the functor keyed by m30 is absent. Otherwise only the
		/// arguments after the functor, the cdr, are passed on for counting and binding.
		/// </summary>
		public streams.Flowable MatchConversion(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				return BindArguments(((sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			 else
				return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. For (x y), m26 takes x and z127 takes y in that order,
		/// with each addBinding result reassigned to cframe; one or three arguments give the empty
		/// stream and no bindings.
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
