/*
 * Implements a callable closure that rewrites a two-argument field-access expression. apply binds
 * the arguments to m12756 through MUtils.mmpat, and RunRules matches the first value of m12756.
 * MatchFieldAccess requires the functor z112777 and exactly two arguments, which it binds to
 * z112773 and m12774. A match sends the extended environment to ApplyFieldAccessRule, and any
 * other expression yields Compound.nil. The code mirrors the cbSize class and differs only in the
 * constant z114071 handed to z112763.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public class com_ms_win32_MCHITTESTINFO_pt_x:ClosureAtom
	{
		public com_ms_win32_MCHITTESTINFO_pt_x(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			
			_env = (Environment) MUtils.mmpat(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756), args, env);
			return RunRules(_env, globals);
		}
		public Flowable RunRules(Environment env, Globals globals)
		{
			// Matching looks only at the head of the value of m12756.
			Sexp obj1643 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable solutions1643 = null;
			

			Frame aux1643 = PairFrame.nil;
			// The field-access rule is tried before the catch-all. Only the first solution frame
			// from the match is adjoined.
			if ((solutions1643 = MatchFieldAccess(obj1643,  aux1643, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1643.getHead());
				return ApplyFieldAccessRule(env, globals);
			}
			else if ((solutions1643 = MatchAny(obj1643, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solutions1643.getHead());
				// A non-matching expression gives Compound.nil; Globals.FALSE needs MatchAny to
				// return the empty stream as well.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it was given, so any expression passes this rule with no new bindings.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
 			{
 				return cframe;
 			}
		}
		/// <summary>
		/// z112761 is first applied to the value of m14634, and all its solutions are forced for
		/// their effects before the result is discarded. The return is z112763 called with z112779
		/// applied to the value of z112773 and with the constant z114071, in that order.
		/// </summary>
		public Flowable ApplyFieldAccessRule(Environment env, Globals globals)
		{
			//Execute expr
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc,  Compound.nil), null, globals).forceAllSolutions();
			//Execute expr
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114071).cross(Compound.consFunc, Compound.nil)), null, globals);
			
		}
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the expression is headed by z112777.
			// On success, its cdr holds the arguments.
			if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null) return BindFieldAccessArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable BindFieldAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binding needs exactly two arguments. Given (z112777 o f), z112773 = o and m12774 = f
			// are added in that order, and any other length returns the empty stream.
			if (exp.Length() == 2)
			{
				//Extend aframe
				cframe = cframe.addBinding(new Binding(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773), exp.car));
				exp = exp.cdr;
				//Extend aframe
				cframe = cframe.addBinding(new Binding(((BindingVariable) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774), exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
