/*
 * Accepts the argument list given to this closure without inspecting it and emits a fixed nested
 * call. apply stores the arguments under xxxx.m5224 through MUtils.mmpat. MatchAndRun then tries
 * MatchClause and MatchDefault, each of which returns the frame it gets, PairFrame.nil. On the
 * first branch it adjoins that frame and runs EmitMapping.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_win32_HDITEM:ClosureAtom
	{
		public  com_ms_win32_HDITEM(Environment env):base(env)
		{
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			
			Environment newEnv = null;
			newEnv = MUtils.mmpat(xxxx.m5224, args, env);
			return  this.MatchAndRun(newEnv, globals);
		}
		
		
		public  Flowable MatchAndRun(Environment env, Globals globals)
		{
			
			Sexp mprogram = env.lookupVariable(xxxx.m5224).getHead();
			Flowable temp_stream = null;
			Frame cframe = PairFrame.nil;
			// Passing PairFrame.nil straight in means the outcome rests only on how that empty
			// frame compares with KStream.theEmptyStream.
			if ((temp_stream = MatchClause(mprogram, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (System.Object) temp_stream.getHead());
				return  this.EmitMapping(env, globals);
			}
			else if ((temp_stream = MatchDefault(mprogram, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (System.Object) temp_stream.getHead());
				return  ((Compound) Compound.nil);
			}
			else
				return  ((Flowable) Globals.FALSE);
		}
		
		public  Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// The function bound to xxxx.z15229 is first applied to a one-item list holding the value
		/// of xxxx.m5518, with all solutions forced and the result dropped. The returned value is
		/// z15231 applied to two arguments: m5232 of the zero-argument call to z15233, and the
		/// constant xxxxx.z15519.
		/// </summary>
		public  Flowable EmitMapping(Environment env, Globals globals)
		{
			
			( env.lookupVariable(xxxx.z15229)).apply((env.lookupVariable(xxxx.m5518)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			return  (( env.lookupVariable(xxxx.z15231)).apply(( env.lookupVariable(xxxx.m5232)).apply(( env.lookupVariable(xxxx.z15233)).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z15519).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// No pattern is checked: the given frame is returned as the match, whatever the program
		/// is.
		/// </summary>
		public  Flowable MatchClause(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
	}
}
