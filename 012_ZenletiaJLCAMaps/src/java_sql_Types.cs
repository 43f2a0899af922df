/*
 * Evaluates a closure whose only pattern rule accepts any argument and returns z177403 applied to
 * the constant xxxxx.z181119. apply binds the argument list to m77392, and evaluate tries the
 * rules in order, using KStream.theEmptyStream as the no-match sentinel.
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
	
	public class java_sql_Types : ClosureAtom
	{
		
		/*The constructor of this type receives an environment and hands it to
		the base closure*/
		public java_sql_Types(Environment env) : 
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
			// matchFirstRule returns the empty frame it is given without looking at the
			// expression, so which branch runs does not depend on the argument.
			if((result = (Flowable)(this.matchFirstRule(value, ((Frame)(PairFrame.nil)), env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				// The constant is wrapped into a one-element argument list before z177403 is
				// called, and the resulting stream is returned.
				return (Flowable)(env.lookupVariable(xxxx.z177403).apply(((Sexp)(xxxxx.z181119)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals));
			} else if((result = (Flowable)(this.matchFallback(value, ((Frame)(PairFrame.nil)), env, globals))) != ((Flowable)KStream.theEmptyStream)) {
				env = env.adjoin(((Frame)(result.getHead())));
				return (Flowable)(Compound.nil);
			} else
				return (Flowable)(Globals.FALSE);
		}
		
		/// <summary>
		/// Both match methods hand back the incoming frame unchanged, adding no bindings.
		/// </summary>
		public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable)(cframe);
		}
		
		public Flowable matchFirstRule(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable)(cframe);
		}
	}
}
