/*
 * Matches the head of the incoming argument against functor m30 with exactly two arguments, and on
 * success builds a result from functions in the closure's environment. apply binds the arguments
 * under the key m8 and passes the environment to z1315. z1315 tries z1317, which checks the
 * functor and has m316 bind both arguments into a fresh frame. A match adjoins that frame and
 * calls m318. A failed match falls back to z1319, whose result picks Compound.nil or
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using com_ms_win32_OPENFILENAME_I_lpstrFilePkg = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OPENFILENAME_I_lpstrFile : ClosureAtom
	{
		public  com_ms_win32_OPENFILENAME_I_lpstrFile(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			// Every lookup below runs against this environment, which extends the this.env
			// captured by the constructor.
			env = MUtils.mmpat(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m8, args, this.env);			
			return this.z1315(env, globals);			
		}

		#region Functions
		public Flowable  z1315(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m8).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// Example: a head with functor m30 and arguments (p q) gives a frame with m26 bound to
			// p and z127 bound to q.
			if( (results = this.z1317(expr, cframe, env, globals)) !=  KStream.theEmptyStream ) 
			{
				env = env.adjoin((Frame)(object)results.getHead());
				return this.m318(env, globals);
			}
			else
			{
				// z1319 hands back the frame it receives, so this branch depends only on whether
				// PairFrame.nil equals the empty stream.
				if( (results = this.z1319(expr, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream ) 
				{
					env = env.adjoin((Frame)(object)results.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}

		#region Actions
		public Flowable  z1319(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		#endregion Actions

		#region Separators
		public Flowable  m318(Environment env, Globals globals)
		{
			// Both calls are forced to completion for their effects before the result is built,
			// z1245 first, then z115.
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.z1245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Applies m16 to a two-element list: m32 applied to the value of m26, followed by the
			// constant z1103. The resulting stream is returned without forcing.
			return env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m16).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m32).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxxx.z1103.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion Separators

		public Flowable  z1317(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the head's functor is not m30, so the empty stream signals no
			// match.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m30)) != null ) 
				return this.m316(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable  m316(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			// The argument list must hold exactly two items; any other length binds nothing and
			// fails.
			if( exp.Length() == 2 ) 
			{
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrFilePkg.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion Functions
	}
}
