/*
 * Rewrites one input form, bound to the pattern variable expression, into a new s-expression by
 * trying three shape matchers in a fixed order. apply binds the call arguments against the
 * expression pattern, and global_code takes the head of that binding. It offers that form to
 * expression_5876, then expression_5877, then expression_5880, stopping at the first that does not
 * return the empty stream. Each matcher passes a Frame of bindings, starting from the empty
 * PairFrame, down a chain of helpers that each check one level of the list. A form shaped ($call
 * ($dot a b)) becomes a %call built from %dot and %param, an exact (>>old-params) becomes a
 * >>new-decl form, and the catch-all yields nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure invoked by the evaluator through apply; the env handed to the constructor is the
	/// environment that apply later matches arguments against.
	/// </summary>
	public class com_ms_directX_DirectPlayLobby_stopEnumServiceProviders : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_directX_DirectPlayLobby_stopEnumServiceProviders(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Matches only args; the result comes entirely from global_code running in the environment
		/// the match produced.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _env_ = null;
			// Binds args to the single pattern variable expression (field m33076), layering the
			// binding on top of the closure's own env.
			_env_ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env);
			return global_code(_env_, globals);
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable global_code(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of the value bound to expression: the form that the three matchers
			// below inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _partial_ = null;
			// Every attempt starts from this empty frame; bindings are added only by
			// expression_5882, and only on its success path, so a failed attempt leaves no
			// bindings for the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the matcher's result so the branch can
			// read its frame; the empty stream means this shape did not match.
			if ((_partial_ = expression_5876(expression, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// Adds the matched frame on top of env, so that a can be looked up by name in the
				// rewrite below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)_partial_.getHead());
				// For input ($call ($dot x y)), a holds x and the result is %call applied to the
				// list [%dot applied to [-> applied to [x], m38060], %param applied to nothing];
				// each cross with consFunc conses a value onto a list, and every operator is
				// fetched from env by symbol rather than called directly.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m38060).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((_partial_ = expression_5877(expression, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// The frame here is empty, because expression_5879 returns the starting frame
				// without adding bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)_partial_.getHead());
				// Calls >>new-decl with five arguments in this order: FALSE, >>new-mods applied to
				// the results of %public and %override, m38060, >>new-params applied to nothing,
				// and %id applied to m7352.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m38060).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			else if ((_partial_ = expression_5880(expression, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				// Catch-all branch; expression_5880 reports a match with the unchanged empty
				// frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)_partial_.getHead());
				// Any form that is neither of the two shapes above is rewritten to the empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression without inspecting it and returns the frame it was given, so no
		/// variables are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5880(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				return cframe;
			}
		}

		/// <summary>
		/// Matches a form headed by &gt;&gt;old-params; wfeFunctorCheckExpression returns null when
		/// the head differs, otherwise the form, whose tail is then checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5877(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return expression_5879(((Compound)(object)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only an empty tail matches, so (&gt;&gt;old-params) succeeds while (&gt;&gt;old-params
		/// x) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5879(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// First level of ($call ($dot a b)): the head must be $call before the tail is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5876(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return expression_5878(((Compound)(object)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one element after $call, meaning a non-empty tail with an empty cdr:
		/// ($call) and ($call x y) both fail, and the single element goes on to the $dot check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5878(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return expression_5881(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The single argument of $call must itself be a list headed by $dot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5881(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return expression_5882(((Compound)(object)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two elements after $dot; ($dot x) and ($dot x y z) return the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression_5882(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2) 
			{
				// Binds a to the first element, so for ($dot x y) a holds x.
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// Binds b to the second element, y in the same example.
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				// Returns the frame holding a and b; expression_5881, expression_5878 and
				// expression_5876 pass it back up unchanged.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
