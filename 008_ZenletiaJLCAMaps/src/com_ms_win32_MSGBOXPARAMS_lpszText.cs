/*
 * Implements a closure that matches the head of its arguments against a two-element form and, on
 * success, evaluates a short call chain on the first element. apply binds the arguments under
 * z118155 through MUtils.mmpat, and z119133 then tries z119135 followed by m19134. That clause
 * puts bindings for m18172 and z118173 into a fresh frame, which is adjoined before m19136 runs.
 * Otherwise the fallback m19138 returns the frame it receives, which leads to an empty compound.
 * Globals.FALSE results only when both clauses yield the empty stream.
 */
using System;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Console = System.Console;
using matcher = Zenletia.Kablok.Runtime.matcher;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using pH_Tw_nbqt_obsend = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// <classs signature="com_ms_win32_MSGBOXPARAMS_lpszText" variable="lpszText">
	/// <value>
	/// <![CDATA[
	/// (var (MSGBOXPARAMS (^ lpszText)))
	/// ]]></value>
	/// </classs>
	/// </summary>
	public class com_ms_win32_MSGBOXPARAMS_lpszText:sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MSGBOXPARAMS_lpszText(environments.Environment env):base(env){}
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, Globals globals)
		{
			environments.Environment ptc;
			ptc=MUtils.mmpat(pH_Tw_nbqt_obsend.xxxx.z118155,args,env);
			return z119133(ptc,globals);
		}
		public streams.Flowable z119133(environments.Environment env, Globals globals)
		{
			// Matching looks at the head of the bound argument stream only, not at other
			// solutions.
			sexpressions.Sexp mcexpr=env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.z118155).getHead();
			streams.Flowable solution;
			environments.Frame cframe=environments.PairFrame.nil;
			if((solution=z119135(mcexpr,cframe,env,globals))!=streams.KStream.theEmptyStream)
			{
				// m19136 reads m18172 through this environment, so the frame must be adjoined
				// first.
				env=env.adjoin((environments.Frame)solution.getHead());
				return m19136(env,globals);
			}
			else
			if((solution=m19138(mcexpr,environments.PairFrame.nil,env,globals))!=streams.KStream.theEmptyStream)
			{
				env=env.adjoin((environments.Frame)solution.getHead());
				return compounds.Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		public streams.Flowable m19138(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return cframe;
		        }
		public streams.Flowable m19136(environments.Environment env, Globals globals)
		{
			// Before the main call, runs m18160 on the value of m19040 and forces all of its
			// solutions, which discards their values.
			env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18160).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m19040).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).forceAllSolutions();
			// Passes the value bound to m18172 alone to m18178, and then applies m18162 to that
			// result followed by z119137.
			return env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18162).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18178).apply(env.lookupVariable(pH_Tw_nbqt_obsend.xxxx.m18172).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross((InternalFunction)compounds.Compound.consFunc,(pH_Tw_nbqt_obsend.xxxxx.z119137).cross((InternalFunction)compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		public streams.Flowable z119135(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// When wfeFunctorCheckExpression gives null for functor m18176, this clause produces
			// the empty stream.
			if((exp=matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH_Tw_nbqt_obsend.xxxx.m18176))!=null)
			return m19134(((compounds.Compound)exp).cdr,cframe,env,globals);
			else
			return streams.KStream.theEmptyStream;
		}
		public streams.Flowable m19134(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Exactly two remaining elements are accepted. For (f x y), x is bound to m18172 and y
			// to z118173; one element or three yields the empty stream.
			if((exp.Length())==2)
			{
				cframe=cframe.addBinding(new environments.Binding(pH_Tw_nbqt_obsend.xxxx.m18172,(streams.Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new environments.Binding(pH_Tw_nbqt_obsend.xxxx.z118173,(streams.Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			return streams.KStream.theEmptyStream;
		}
	}
}
