/*
 * Evaluates a single argument expression against two pattern rules and a fallback, running the
 * body of the first that matches. apply binds the argument list to m77392, and evaluate matches
 * the head of that binding. Each match method returns either a frame or stream of frames, or
 * KStream.theEmptyStream, which evaluate tests by reference before trying the next rule. The
 * winning frame is adjoined to the environment so the rule body can read its pattern variables by
 * lookup. The first rule's argument match continues through a flatmap callback that re-enters the
 * class through call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using jlc = Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	
	public class java_sql_Timestamp_valueOf : ClosureAtom
	{
		
		/*The constructor of this type receives an environment and hands it to
		the base closure*/
		public java_sql_Timestamp_valueOf(Environment env) : 
				base(env)
		{
		}
		
		/*Binds the arguments into the closure's environment, then evaluates
		the first rule whose pattern matches*/
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			var environment = ((Environment)(MUtils.mmpat(xxxx.m77392, args, this.env)));
			return (Flowable)(this.evaluate(environment, globals));
		}
		
		public Flowable evaluate(Environment env, Globals globals)
		{
			// All three rules are matched against this same head value.
			Sexp value = ((Sexp)(env.lookupVariable(xxxx.m77392).getHead()));
			Flowable result = ((Flowable)(null));
			Frame cframe = ((Frame)(PairFrame.nil));
			// On a match, only the head frame, which is the first solution, is adjoined to the
			// environment.
			if((result = (Flowable)(this.matchFirstRule(value, cframe, env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				return (Flowable)(this.evaluateFirstRule(env, globals));
			} else if((result = (Flowable)(this.matchSecondRule(value, cframe, env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				// Second rule body: m77424 is called with an empty argument list and its stream is
				// returned.
				return (Flowable)(env.lookupVariable(xxxx.m77424).apply(((Compound)Compound.nil), ((Flowable)(null)), globals));
			} else if((result = (Flowable)(this.matchFallback(value, ((Frame)(PairFrame.nil)), env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				// The fallback ignores the expression, adds no bindings and returns the empty
				// list.
				return (Flowable)(Compound.nil);
			} else
				return (Flowable)(Globals.FALSE);
		}
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable)(cframe);
		}
		
		/// <summary>
		/// Second rule: wfeFunctorCheckExpression yields the compound when its functor is z177423
		/// and null otherwise; its cdr holds the arguments.
		/// </summary>
		public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((Compound)(exp = (Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.z177423)))))) != ((Compound)null))
				return (Flowable)(this.bindSecondRuleArg(((Compound)(exp)).cdr, cframe, env, globals));
			else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable bindSecondRuleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted; for (z177423 x), z177555 is bound to x.
			if(exp != ((Compound)Compound.nil) && exp.cdr == ((Compound)Compound.nil)) {
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.z177555, ((Flowable)(exp.car)))));
				return (Flowable)(cframe);
			} else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		/// <summary>
		/// First rule body. The first two calls, m77702 on the m77412 binding and z177397 with no
		/// arguments, are forced with forceAllSolutions and their results dropped, so they run only
		/// for their effects and finish before the result is built. The result is z177483 applied
		/// to a two-element list. The first element is m77402 applied twice around z177403 of m132,
		/// adding z145181 and then z129269 as second arguments. The second element is z177485 of
		/// m77484 of the z177555 binding.
		/// </summary>
		public Flowable evaluateFirstRule(Environment env, Globals globals)
		{
			((Flowable)(env.lookupVariable(xxxx.m77702).apply(env.lookupVariable(xxxx.m77412).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals))).forceAllSolutions();
			env.lookupVariable(xxxx.z177397).apply(((Compound)Compound.nil), ((Flowable)(null)), globals).forceAllSolutions();
			return (Flowable)(env.lookupVariable(xxxx.z177483).apply(
				env.lookupVariable(xxxx.m77402).apply(
					env.lookupVariable(xxxx.m77402).apply(
						env.lookupVariable(xxxx.z177403).apply(((Sexp)(xxxxx.m132)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals)
							.cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(((Sexp)(xxxxx.z145181)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))),
						((Flowable)(null)), globals)
						.cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(((Sexp)(xxxxx.z129269)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))),
					((Flowable)(null)), globals)
					.cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(env.lookupVariable(xxxx.z177485).apply(
						env.lookupVariable(xxxx.m77484).apply(env.lookupVariable(xxxx.z177555).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals)
							.cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))),
						((Flowable)(null)), globals)
						.cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))))),
				((Flowable)(null)), globals));
		}
		
		public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((Compound)(exp = (Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.z177419)))))) != ((Compound)null))
				return (Flowable)(this.matchFirstRuleArgs(((Compound)(exp)).cdr, cframe, env, globals));
			else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails; otherwise the first argument must match an m77416
			// call, and each frame that match yields goes to bindFirstRuleLastArg together with
			// the remaining arguments.
			if(exp != ((Compound)Compound.nil)) {
				Flowable stream = this.matchNestedCall(exp.car, cframe, env, globals);
				jlc.java_sql_Timestamp_valueOf self = this;
				int label = 0;
				// The order here (remaining arguments, env, globals) must match the indices read
				// in call.
				object[] state = new object[]{exp.cdr, env, globals};
				return (Flowable)(stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state)));
			} else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable bindFirstRuleLastArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list must hold exactly one element. Traced: (z177419 (m77416 a b) c)
			// yields m77412=a, z177413=b and z177555=c, while a fourth argument fails this check.
			if(exp != ((Compound)Compound.nil) && exp.cdr == ((Compound)Compound.nil)) {
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.z177555, ((Flowable)(exp.car)))));
				return (Flowable)(cframe);
			} else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable matchNestedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(((Compound)(exp = (Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m77416)))))) != ((Compound)null))
				return (Flowable)(this.bindNestedCallArgs(((Compound)(exp)).cdr, cframe, env, globals));
			else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable bindNestedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, bound in order to m77412 and z177413.
			if(exp.Length() == 2) {
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.m77412, ((Flowable)(exp.car)))));
				exp = ((Compound)(exp.cdr));
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.z177413, ((Flowable)(exp.car)))));
				exp = ((Compound)(exp.cdr));
				return (Flowable)(cframe);
			} else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Callback for GenericInternalFunction: label 0 treats arg as the frame from
		/// matchNestedCall and finishes the first rule, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retVal = null;
			int caseSwitch = label;
			if(caseSwitch == 0) {
				retVal = (Flowable)(this.bindFirstRuleLastArg(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2]))));
				return retVal;
			} else
				return (Flowable)retVal;
		}
	}
}
