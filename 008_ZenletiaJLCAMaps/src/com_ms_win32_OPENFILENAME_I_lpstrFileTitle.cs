/*
 * Tests the head of the incoming argument for functor m30 with two arguments and, on success,
 * computes a result from functions found in the closure's environment. apply binds the arguments
 * under the key m8 and hands the environment to m324. m324 tries m326, which checks the functor
 * and calls z1325 to bind the two arguments into a frame. When that succeeds, the frame is
 * adjoined and z1327 builds the result. When it fails, m328 serves as the fallback and its result
 * selects Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OPENFILENAME_I_lpstrFileTitle : ClosureAtom
	{
		public  com_ms_win32_OPENFILENAME_I_lpstrFileTitle(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			// This environment builds on this.env from the constructor, and m324 and z1327 both
			// look values up in it.
			env = MUtils.mmpat(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m8, args, this.env);			
			return this.m324(env, globals);			
		}

		#region Functions
		public Flowable  m324(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m8).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// Only the head is examined. For a head with functor m30 and arguments (x y), the
			// frame binds m26 to x and z127 to y, and z1327 then sees x under m26.
			if( (results = this.m326(expr, cframe, env, globals)) !=  KStream.theEmptyStream ) 
			{
				env = env.adjoin((Frame)(object)results.getHead());
				return this.z1327(env, globals);
			}
			else
			{
				// m328 simply returns the frame passed in, so whether this yields Compound.nil or
				// Globals.FALSE rests on PairFrame.nil compared with the empty stream.
				if( (results = this.m328(expr, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream ) 
				{
					env = env.adjoin((Frame)(object)results.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}

		#region Actions
		public Flowable  m328(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		#endregion Actions

		#region Separators
		public Flowable  z1327(Environment env, Globals globals)
		{
			// Run for effect only: each stream is forced fully, z1245 before z115, and both finish
			// before the result below is computed.
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.z1245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to the list (r z1113), where r is m32 applied to a list
			// holding the value of m26.
			return env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m16).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m32).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxxx.z1113.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion Separators

		public Flowable  m326(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null when the head lacks functor m30, and that becomes a
			// failed match.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m30)) != null ) 
				return this.z1325(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable  z1325(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			// Requiring a length of exactly two keeps both bindings present together; other
			// lengths fail without binding.
			if( exp.Length() == 2 ) 
			{
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrFileTitlePkg.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion Functions
	}
}
