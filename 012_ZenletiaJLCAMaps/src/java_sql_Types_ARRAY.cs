/*
 * Evaluates a closure whose rule accepts only an m77416 expression with exactly two arguments and
 * then returns the value of m77420 from the environment. The match binds those two arguments to
 * m77412 and z177413, the same shape java_sql_Timestamp_valueOf checks for its nested call. Any
 * other input falls through to the fallback, which yields Compound.nil.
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
namespace Zenletia.JLCA.Maps
{
	
	public class java_sql_Types_ARRAY : ClosureAtom
	{
		
		/*The constructor of this type receives an environment and hands it to
		the base closure*/
		public java_sql_Types_ARRAY(Environment env) : 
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
			Sexp value = ((Sexp)(env.lookupVariable(xxxx.m77392).getHead()));
			Flowable result = ((Flowable)(null));
			Frame cframe = ((Frame)(PairFrame.nil));
			if((result = (Flowable)(this.matchFirstRule(value, cframe, env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				// m77420 is looked up in the environment extended with the rule's frame, but it is
				// not one of the names this frame binds. Its value is returned as it is, without
				// being applied.
				return (Flowable)(env.lookupVariable(xxxx.m77420));
			} else if((result = (Flowable)(this.matchFallback(value, ((Frame)(PairFrame.nil)), env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				return (Flowable)(Compound.nil);
			} else
				return (Flowable)(Globals.FALSE);
		}
		
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable)(cframe);
		}
		
		public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor differs, and that case maps
			// to the empty-stream sentinel.
			if(((Compound)(exp = (Sexp)(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m77416)))))) != ((Compound)null))
				return (Flowable)(this.bindFirstRuleArgs(((Compound)(exp)).cdr, cframe, env, globals));
			else
				return (Flowable)(KStream.theEmptyStream);
		}
		
		public Flowable bindFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (m77416 a b) the frame binds m77412=a and z177413=b, while one or three
			// arguments fail this length check.
			if(exp.Length() == 2) {
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.m77412, ((Flowable)(exp.car)))));
				exp = ((Compound)(exp.cdr));
				cframe = (Frame)(cframe.addBinding(new Binding(xxxx.z177413, ((Flowable)(exp.car)))));
				exp = ((Compound)(exp.cdr));
				return (Flowable)(cframe);
			} else
				return (Flowable)(KStream.theEmptyStream);
		}
	}
}
