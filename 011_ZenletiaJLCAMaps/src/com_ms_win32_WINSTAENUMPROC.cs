/*
 * Defines a closure that binds its argument list under Names.z128787 with MUtils.mmpat and then
 * picks one of three results from the head of that binding. RunEnumeration tries MatchPrimary and
 * then MatchFallback; each returns the frame it is given. When a match is not the empty stream,
 * its first frame is adjoined to the environment before the chosen branch runs. The primary branch
 * calls EmitStations. The fallback branch yields Compound.nil, and when neither branch matches the
 * result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps {
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Names = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq.Names;
	
	public class com_ms_win32_WINSTAENUMPROC : ClosureAtom {
		
		public com_ms_win32_WINSTAENUMPROC(Environment env) : base(env) {
		}
		
		/// <summary>
		/// The evaluator's entry point; exp is not read. The rest of the class gets its input
		/// through Names.z128787 in the extended environment, not through args.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment extendedEnv = null;
			extendedEnv = MUtils.mmpat(Names.z128787, args, env);
			return this.RunEnumeration(extendedEnv, globals);
		}
		
		public Flowable RunEnumeration(Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(Names.z128787).getHead();
			Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchPrimary returns the frame it receives, so this test compares PairFrame.nil
			// against KStream.theEmptyStream.
			if ((result = this.MatchPrimary(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the head of the match stream is adjoined; any later solutions are ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return this.EmitStations(env, globals);
			}
			else if ((result = this.MatchFallback(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			
			return cframe;
		}
		
		public Flowable EmitStations(Environment env, Globals globals) {
			// This call runs only for its effects: forceAllSolutions drains the stream and the
			// value is dropped, before the call that forms the result.
			env.lookupVariable(Names.m28792).apply(env.lookupVariable(Names.z128793).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The argument list is built with cross and consFunc as (z128795-result
			// EmptyHolder.z128797), where z128795 is applied to the one-element list holding
			// m28796's result on Compound.nil; m28794 is applied to that two-element list.
			return env.lookupVariable(Names.m28794).apply(env.lookupVariable(Names.z128795).apply(env.lookupVariable(Names.m28796).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3206_Sfmfbtf_dpn_nt_xjo3218_nmtq.EmptyHolder.z128797.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable MatchPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
			
			return cframe;
		}
	}
}
