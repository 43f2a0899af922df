/*
 * Matches the argument list given to this closure against a fixed two-level pattern and, on a
 * match, evaluates a nested call built from the bound pieces. apply stores the arguments under
 * xxxx.m5224 through MUtils.mmpat, and MatchAndRun reads the head of that binding. MatchClause
 * checks the outer functor, and MatchInnerClause checks the first argument's functor and binds its
 * two parts. The frames that result go through flatmap to call with label 0, which binds the three
 * remaining arguments. The final frame is adjoined to the environment that EmitMapping reads.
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
	public class com_ms_win32_GRAYSTRINGPROC_graystringproc:ClosureAtom
	{
		public  com_ms_win32_GRAYSTRINGPROC_graystringproc(Environment env):base(env)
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
			// A match yields a stream of frames, and only its head frame is adjoined to the
			// environment before EmitMapping runs.
			if ((temp_stream = MatchClause(mprogram, cframe, env, globals)) != KStream.theEmptyStream)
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
		
		/// <summary>
		/// Returns the frame it is given unchanged. MatchAndRun passes PairFrame.nil, so whether
		/// the fallback branch runs depends on how that frame compares with KStream.theEmptyStream.
		/// </summary>
		public  Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// First applies the function bound to xxxx.z15229 to a one-item list holding the value of
		/// xxxx.m5472 and forces all its solutions, keeping no result. The returned value nests
		/// calls: z15247 gets two arguments. The first is z15231 applied to (m5260 of z15255, the
		/// constant xxxxx.z15509). The second is m5248 applied to m5260 of each of z15391, m5392
		/// and z15483. Each cross with Compound.consFunc onto Compound.nil builds one of these
		/// argument lists.
		/// </summary>
		public  Flowable EmitMapping(Environment env, Globals globals)
		{
			
			( env.lookupVariable(xxxx.z15229)).apply((env.lookupVariable(xxxx.m5472)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			return  (( env.lookupVariable(xxxx.z15247)).apply(( env.lookupVariable(xxxx.z15231)).apply(( env.lookupVariable(xxxx.m5260)).apply(( env.lookupVariable(xxxx.z15255)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z15509).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, ( env.lookupVariable(xxxx.m5248)).apply(( env.lookupVariable(xxxx.m5260)).apply(( env.lookupVariable(xxxx.z15391)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ( env.lookupVariable(xxxx.m5260)).apply(( env.lookupVariable(xxxx.m5392)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ( env.lookupVariable(xxxx.m5260)).apply(( env.lookupVariable(xxxx.z15483)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals));
		}
		

		public  Flowable MatchClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor is not xxxx.m5244. On success,
			// cdr drops the functor and leaves the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m5244)) != null)
				return  this.MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return  KStream.theEmptyStream;
		}
		
		public  Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// An empty argument list fails at once. Otherwise the first argument must match the
			// inner clause. flatmap passes each frame it yields to call with label 0, with the
			// rest of the arguments, the environment and globals packed in that order, which call
			// reads back as state[0], state[1] and state[2].
			if (exp != Compound.nil)
			{
				Flowable temp_stream = this.MatchInnerClause(exp.car, cframe, env, globals);
				com_ms_win32_GRAYSTRINGPROC_graystringproc closure = this;
				return temp_stream.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) closure, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly three remaining arguments are required, so a list of two or four fails with
			// the empty stream. They are bound in order to z15391, m5392 and z15483, the values
			// EmitMapping passes through m5260.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z15391, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m5392, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z15483, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable MatchInnerClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.m5258)) != null)
				return  this.BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return  KStream.theEmptyStream;
		}
		
		public  Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The inner clause needs exactly two arguments, bound in order to z15255 and then
			// z15241. A list of one or three arguments returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z15255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z15241, (Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			
			Flowable temp_stream = null;
			// Only label 0 is handled, the label MatchArguments uses; any other label leaves
			// temp_stream null and returns null.
			switch (label)
			{
				
				case 0:  
					temp_stream = this.BindThreeArguments((Compound) state[0], (Frame) (System.Object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return  temp_stream;
		}
	}
}
