/*
 * Rewrites one argument expression by matching it against two rule shapes and building a new
 * expression from the matched parts. apply binds the incoming arguments to Symbols.m60892 in a new
 * environment and hands that environment to evaluate. evaluate takes the head of that binding and
 * tries matchFirstRule, then matchSecondRule, then matchFallbackRule, each starting from the empty
 * frame PairFrame.nil. The match helpers return either a frame of bindings or
 * KStream.theEmptyStream for no match. The first non-empty result is adjoined to the environment
 * so the chosen body can read the bound pieces by symbol. The first rule binds its tail through a
 * flatmap continuation that re-enters this object via call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Subclasses ClosureAtom so it can be applied like other closures. It declares no fields of
	/// its own, so all state lives in the captured environment and in the frames passed between the
	/// match methods.
	/// </summary>
	public class com_ms_directX_IEnumServiceProvidersCallback_callbackEnumServiceProviders : ClosureAtom
	{
		/// <summary>
		/// Passes the environment to the base class; apply later binds arguments on top of this
		/// captured environment rather than the caller's.
		/// </summary>
		public com_ms_directX_IEnumServiceProvidersCallback_callbackEnumServiceProviders(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		  
		/// <summary>
		/// Only args and globals are used here. MUtils.mmpat matches the arguments against the
		/// pattern Symbols.m60892 on top of the captured env. evaluate then reads the matched value
		/// back through that same symbol, so the pattern symbol here and the lookup there must stay
		/// in step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			boundEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m60892, args, env); 
			// Evaluation runs in the freshly bound environment, not the captured one, so that
			// Symbols.m60892 is visible to evaluate.
			return this.evaluate(boundEnv, globals);
		}
		  
		/// <summary>
		/// Chooses a result by the shape of the input. The three rules are tried in order, and the
		/// first matcher whose result is not KStream.theEmptyStream decides the outcome. If every
		/// matcher returns the empty stream, the method returns Globals.FALSE. env is reassigned
		/// inside each branch, so a branch's bindings reach only its own body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the value bound to Symbols.m60892; only that
			// element is matched against the rules.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(Symbols.m60892).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each rule starts from an empty frame so that bindings from one attempt never carry
			// into the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the matcher's result for the branch body.
			// Worked case: the input passes the functor check for Symbols.z160911 with arguments
			// [H, v1, v2, v3, v4, v5], and H passes the check for Symbols.m60908 with arguments
			// [p, q]. The resulting frame binds m60904=p, z160905=q, m60934=v1, z160935=v2,
			// m60936=v3, z160937=v4 and m61122=v5.
			if ((result = this.matchFirstRule(expression, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the head of the result is adjoined, which puts the rule's bindings in scope
				// for the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Builds the result by applying functions looked up by symbol. Each argument list
				// is a chain of cross with Compound.consFunc ending in Compound.nil.
				// Symbols.m60914 gets two arguments. The first is z160915 applied to (m60916 of
				// m60904, Literals.m63796). The second is z160917 applied to five items: m61024 of
				// m60916 of m60934; m60916 of z160935; m60912 of (m60896 of Literals.m13128,
				// m60916 of m60936); the same form for z160937; and m60916 of m61122. Inner
				// applies run first, so every argument is already evaluated when its list is
				// built.
				return env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Literals.m63796.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160917).apply(env.lookupVariable(Symbols.m61024).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60934).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160935).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60912).apply(env.lookupVariable(Symbols.m60896).apply(Literals.m13128.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60936).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60912).apply(env.lookupVariable(Symbols.m60896).apply(Literals.m13128.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160937).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m61122).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else if ((result = this.matchSecondRule(expression, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Reached only when the first rule yields the empty stream. The head of the second
				// rule's result is adjoined in the same way, exposing its five bound symbols.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Calls Symbols.z160921 with five arguments: Globals.TRUE; m60922 of a
				// zero-argument call to z160923; Literals.m63796; an m60924 call; and m60896 of
				// Literals.m7352. The m60924 call receives five z160943 items, one per bound value
				// in the order m60934, z160935, m60936, z160937, m61122. Each item holds a
				// zero-argument call (z160947 for the first item, m60944 for the rest). It also
				// holds z160945 of MUtils.theexecuting on a one-element compound of Symbols.m60946
				// together with the bound value. Last comes m60896 of a literal: z113101, m2582,
				// m13128, m13128 and m4976 respectively.
				return env.lookupVariable(Symbols.z160921).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60922).apply(env.lookupVariable(Symbols.z160923).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Literals.m63796.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60924).apply(env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.z160947).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m60946, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.m60934)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.z113101.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m60946, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.z160935)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.m2582.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m60946, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.m60936)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.m13128.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m60946, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.z160937)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.m13128.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z160945).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.m60946, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.m61122)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.m4976.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m60896).apply(Literals.m7352.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			} else if ((result = this.matchFallbackRule(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// matchFallbackRule hands back the frame it was given, so this branch is taken
				// whenever PairFrame.nil differs from the empty stream. It then returns
				// Compound.nil without reading any binding.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		  
		/// <summary>
		/// Matches any expression: it neither inspects expr nor adds bindings, and returns the
		/// incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFallbackRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe;
		  
		/// <summary>
		/// Accepts an expression that passes the functor check against Symbols.m60920, then binds
		/// its arguments; anything else yields KStream.theEmptyStream. Unlike the first rule, it
		/// produces a single frame directly, with no flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The checker's return value replaces exp. A non-null result is treated as a Compound,
			// and its cdr drops the functor position so that only the arguments reach
			// bindSecondRule.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60920)) != null) return this.bindSecondRule(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Requires exactly five arguments and binds them by position. For arguments (a b c d e)
		/// the frame gets m60934=a, z160935=b, m60936=c, z160937=d and m61122=e. Four or six
		/// arguments give the empty stream and bind nothing. The body in evaluate reads these same
		/// five symbols, so the binding order here must agree with it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 5) {
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m60934, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z160935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m60936, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z160937, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m61122, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				// Returned as a Flowable so that a matched frame and a failed match share one
				// return type; evaluate tells them apart by comparing against
				// KStream.theEmptyStream.
				return cframe;
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Outer check of the first rule: the expression must pass the functor check for
		/// Symbols.z160911. Its arguments after the functor go to matchFirstRuleArguments;
		/// otherwise the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z160911)) != null) return this.matchFirstRuleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Splits the argument list into a head and a tail. The head must itself be a compound
		/// accepted by matchFirstRuleHead, and each frame it yields is combined with the tail
		/// through flatmap. An empty argument list cannot match and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The function object refers back to this instance with label 0 and a state array
			// holding the tail, env and globals. call maps label 0 to bindFirstRuleTail, so each
			// head frame arrives there as arg and the tail bindings extend the head's. The array
			// order must match the indexes read in call.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return this.matchFirstRuleHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}))); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Same positional binding as bindSecondRule, but it extends the frame produced by the head
		/// match, so a successful result carries seven bindings. The tail must have exactly five
		/// elements, making six arguments in all after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 5) {
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m60934, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z160935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m60936, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z160937, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m61122, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				// The frame holding both the head's two bindings and these five is the success
				// value that evaluate adjoins.
				return cframe;
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Matches the first argument of the first rule: it must pass the functor check for
		/// Symbols.m60908, and its own arguments go to bindFirstRuleHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m60908)) != null) return this.bindFirstRuleHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); 
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Requires exactly two arguments, binding the first to Symbols.m60904 and the second to
		/// Symbols.z160905. For (p q) the frame gains m60904=p and z160905=q. Any other count
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m60904, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z160905, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))); 
				exp = exp.cdr;
				return cframe;
			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
		/// <summary>
		/// Continuation entry for the function object created in matchFirstRuleArguments. For label
		/// 0 it casts state[0] to the remaining argument list, arg to the frame from the head
		/// match, and state[1] and state[2] to the environment and globals. Any other label leaves
		/// result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 0:
				result = this.bindFirstRuleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			
			return result;
		}
	}
}
