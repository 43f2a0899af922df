/*
 * Defines a callable closure that binds its argument list under m20458 and dispatches on the first
 * argument through ordered clauses. Each clause returns a frame of bindings or
 * KStream.theEmptyStream. The first non-empty result is adjoined to the environment before that
 * clause's body runs, and Globals.FALSE is returned when no clause matches.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;

	using IExpression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Pair = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound; 
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
	public class java_io_DataOutputStream : ClosureAtom
	{
		public java_io_DataOutputStream(Environment env):base(env) { 
		} 
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			Environment env = null; 
			{
			{ 
			{ 
				// mmpat binds the whole argument compound to m20458 over this.env. m22352 reads
				// the first argument back out of that binding with getHead.
				env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env); 
				return this.m22352(env,globals); 
			} 
			} 
			} 
		} 
		public Flowable m22352(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			IExpression expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable value1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// z122353 ignores expr and hands back the starting frame unchanged. Its result is only
			// compared against the empty stream.
			if ((value1 = this.z122353(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				// Applies the function bound to m20462 to an argument compound built by crossing
				// m22156 with consFunc onto Pair.nil.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m22156).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable)Pair.nil), null, globals);
			}
			// This clause is tried only when the first one returns the empty stream. m22354 also
			// returns its frame whatever expr is.
			if ((value1 = this.m22354(expr,(Frame)cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Returned only when both clauses give the empty stream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable m22354(IExpression expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Flowable) cframe;
		}
		public Flowable z122353(IExpression expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Flowable) cframe;
		}
	} 
} 
