/*
 * Runs a pattern-dispatch closure. apply binds the incoming argument list into an environment
 * through MUtils.mmpat under m20458. MoveNext then takes the head of that binding as the
 * expression to dispatch on. It tries MatchFirstClause and then MatchDefaultClause, and the first
 * result that is not KStream.theEmptyStream decides the outcome. Both matchers here return the
 * frame they are given without looking at the expression.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

/* 
    Java construct mapped: java.io.ObjectStreamClass.ClassArraySort
*/


namespace Zenletia.JLCA.Maps
{
	
	
	public class java_io_ObjectStreamClass_ClassArraySort : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public java_io_ObjectStreamClass_ClassArraySort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}	
		
		/// <summary>
		/// Builds the environment from this.env plus the bound arguments, so bindings made while
		/// dispatching stay local to this call; the exp parameter is not consulted.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env);
			return MoveNext(env,globals);
		}
		
		#region state machine implementation
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MoveNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the head of the value bound to m20458 is dispatched on; anything after it is
			// not examined here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame  =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((flow = MatchFirstClause(e0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// Only the first frame of the match result is adjoined, so the closure fetched
				// next runs with those bindings in scope; any further frames in the stream are
				// dropped.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				// Invokes the closure bound to m24404 with an empty argument list and a null
				// expression, and returns its result unchanged.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}else if ((flow = MatchDefaultClause(e0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				// Default outcome is Compound.nil, kept distinct from the Globals.FALSE returned
				// when neither clause yields a frame.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by handing back cframe as given, which makes this the fallback
		/// clause tried last.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Like the default clause, this returns cframe without inspecting expr, so which branch
		/// MoveNext takes depends only on the frame passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		#endregion
	
    }//java_io_ObjectStreamClass_ClassArraySort
}
