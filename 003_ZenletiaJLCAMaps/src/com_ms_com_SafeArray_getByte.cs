/*
 * Rewrites one input expression into a new expression tree by trying four structural patterns in a
 * fixed order and building the result for the first pattern that matches. apply binds the incoming
 * arguments against the m13096 pattern, and applyRules reads that binding back as the expression
 * to inspect. Each matchRuleN walks the expression's functor and arguments, adding pattern
 * variables to a Frame or returning KStream.theEmptyStream on failure. Nested patterns continue
 * through flatmap, whose callback comes back into call with a label that selects the right Rest
 * method. The winning frame is adjoined to the environment so the result builders can look up the
 * bound values next to the closures they apply, and an expression that fits no rule falls to a
 * default branch returning Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure whose apply method is the entry point; instances also pass themselves as self to
	/// GenericInternalFunction, so the label and state given there come back to the overridden call
	/// method.
	/// </summary>
	public class com_ms_com_SafeArray_getByte:ClosureAtom
	{
		/// <summary>
		/// The captured environment goes to the base class and is read later as base.env when apply
		/// matches its arguments.
		/// </summary>
		public com_ms_com_SafeArray_getByte(Environment env):base(env)
		{
		}
		/// <summary>
		/// Matches args against the m13096 pattern in the captured environment and passes the
		/// resulting bindings to applyRules; exp is not used here.
		/// </summary>
		override
		public Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat returns an environment holding the m13096 binding that applyRules reads back,
			// so the two methods must agree on that symbol.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, base.env);
			return applyRules(env, globals);
		}
		/// <summary>
		/// Tries rule 1, 2, 3 and 4, then the default, and stops at the first whose match result is
		/// not theEmptyStream. Rules 1 and 3 share the outer functor m13122 and the inner z113161
		/// pair and differ only in trailing argument count, two versus one. Rules 2 and 4 share
		/// z113167 with two versus one argument. Example: z113167 applied to (a b) takes rule 2
		/// with z113109=a and m13110=b, while z113167 applied to (c) fails rule 2 and takes rule 4
		/// with m13132=c.
		/// </summary>
		public  Flowable  applyRules(Environment env, Globals globals)
		{
			// getHead takes the first element of the bound value, so expr is the single expression
			// being rewritten and any further elements are ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable oframe = null;
			// Every rule starts from this empty frame, so bindings from a rule that failed never
			// carry over into the next one.
			Frame cframe = PairFrame.nil;
			// The comparison is by reference against the shared empty-stream instance, which every
			// matcher in this class returns on failure.
			if ((object) (oframe = matchRule1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the stream is used; adjoin makes its bindings (m13158,
				// z113109, m13110 and the rest) visible to the lookupVariable calls below.
				env = env.adjoin(((Frame) oframe.getHead()));
				// Calls z113127 with a two-item list. The first item is z113217 called with no
				// arguments. The second is m13124 over a list holding m13164 applied to (z113129
				// of m13158, the constant m16828) and m13126 applied to z113129 of z113109 and
				// z113129 of m13110. Each x.cross(Compound.consFunc, tail) step conses x onto
				// tail, and every list ends in Compound.nil.
				return (Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113217).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
			}
			else if ((object) (oframe = matchRule2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) oframe.getHead()));
				// Calls m13168 with a five-item list: Globals.FALSE, z113169 over the no-argument
				// results of m13170 and m13264, the constant m16828, m13172 over two z113173 calls
				// (one for each bound argument), and m13100 over the constant m4976. Each z113173
				// call gets m13174(), then z113175 applied to what MUtils.theexecuting returns for
				// the one-item compound (m13176) and the bound value, then m13190().
				return (Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals));
			}
			else if ((object) (oframe = matchRule3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) oframe.getHead()));
				// Same shape as the rule 1 result, except that m13126 receives a single item,
				// z113129 of m13132, because rule 3 binds one trailing argument instead of two.
				return (Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113217).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
			}
			else if ((object) (oframe = matchRule4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) oframe.getHead()));
				// Same shape as the rule 2 result, but m13172 receives one z113173 call built from
				// m13132, which matches rule 4's single argument.
				return (Flowable) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals));
			}
			else if ((object) (oframe = matchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached for any expression that fits none of the four rules, for example z113167
				// with three arguments or with none; the frame adjoined here is the empty one from
				// matchDefault.
				env = env.adjoin(((Frame) oframe.getHead()));
				return Compound.nil;
			}
			// Returned only when matchDefault itself yields theEmptyStream.
			return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression without binding anything and returns the frame it was given
		/// unchanged.
		/// </summary>
		public  Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Rule 4 pattern: functor z113167 with exactly one argument. A non-null result from
		/// wfeFunctorCheckExpression is treated as the matched compound, and its cdr is the
		/// argument list.
		/// </summary>
		public  Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return matchRule4Args(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-nil list whose cdr is Compound.nil has exactly one element, so (a) binds while
			// () and (a b) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 3 pattern: functor m13122 whose first argument matches the z113161 inner pattern
		/// and which has exactly one more argument after it.
		/// </summary>
		public  Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return matchRule3Args(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The inner match yields a stream of frames, empty on failure; each frame then
				// continues with the remaining arguments.
				Flowable frames = matchRule3Inner(exp.car, cframe, env, globals);
				com_ms_com_SafeArray_getByte self = this;
				int label = 1;
				// call reads these slots back in this index order (remaining arguments,
				// environment, globals), so changing either side alone breaks the casts there.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 1 routes each inner frame to matchRule3Rest through call, so the resulting
				// stream holds only frames where both parts matched.
				return frames.flatmap(new GenericInternalFunction(self, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for rule 3: cframe already holds m13158 and m13108 from the inner match,
		/// and exactly one remaining argument is added as m13132.
		/// </summary>
		public  Flowable matchRule3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner pattern shared by rules 1 and 3: functor z113161 with two arguments.
		/// </summary>
		public  Flowable matchRule3Inner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return matchRule3InnerArgs(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule3InnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length()==2 admits exactly two arguments, bound in order to m13158 and m13108. For
			// z113161 applied to (x y), the frame gains m13158=x and m13108=y; one or three
			// arguments fail.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 pattern: functor z113167 with exactly two arguments, bound in order to z113109
		/// and m13110.
		/// </summary>
		public  Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return matchRule2Args(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1 pattern: functor m13122 whose first argument matches the z113161 inner pattern
		/// and which has exactly two more arguments.
		/// </summary>
		public  Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return matchRule1Args(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable frames = matchRule1Inner(exp.car, cframe, env, globals);
				com_ms_com_SafeArray_getByte self = this;
				// Label 0 selects matchRule1Rest in call; these labels must stay in step with the
				// cases there.
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return frames.flatmap(new GenericInternalFunction(self, label, state));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for rule 1: binds the two trailing arguments to z113109 and m13110 on top
		/// of the inner frame. Example: m13122 applied to (inner a b) ends with m13158, m13108,
		/// z113109=a and m13110=b; with (inner c) this fails, and rule 3 later binds m13132=c
		/// instead.
		/// </summary>
		public  Flowable matchRule1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same pattern as matchRule3Inner; the frame it builds is what matchRule1Rest extends.
		/// </summary>
		public  Flowable matchRule1Inner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return matchRule1InnerArgs(((Compound) (exp)).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public  Flowable matchRule1InnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return (Flowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for flatmap callbacks: arg is one frame from an inner match, and
		/// state is the array packed by matchRule1Args or matchRule3Args.
		/// </summary>
		override
		public  Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: result = matchRule1Rest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				
				case 1: result = matchRule3Rest(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2])); break;
				}
			// Any label other than 0 or 1 leaves result as null.
			return result;
		}
	}
}
