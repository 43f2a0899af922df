/*
 * Checks whether the head of the incoming argument has functor m30 with exactly two arguments, and
 * if so builds a result from functions looked up in the closure's environment. apply binds the
 * arguments under the package key m8 and hands the resulting environment to m306. m306 tries m308,
 * which checks the functor and lets z1307 bind the two arguments into a frame. On a match that
 * frame is adjoined and z1309 produces the result. Otherwise the m310 fallback decides between
 * Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OPENFILENAME_I_lpstrDefExt : ClosureAtom
	{
		public  com_ms_win32_OPENFILENAME_I_lpstrDefExt(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			// The returned environment extends this.env, captured at construction, and every later
			// lookup in this class runs against it.
			env = MUtils.mmpat(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m8, args, this.env);			
			return this.m306(env, globals);			
		}

		#region Functions
		public Flowable  m306(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m8).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// Only the head of the bound value is matched. Example: a head with functor m30 and
			// arguments (a b) yields a frame binding m26 to a and z127 to b.
			if( (results = this.m308(expr, cframe, env, globals)) !=  KStream.theEmptyStream ) 
			{
				env = env.adjoin((Frame)(object)results.getHead());
				return this.z1309(env, globals);
			}
			else
			{
				// Reached when the functor differs or the count is not two. m310 returns the frame
				// it is given, so the outcome depends only on whether PairFrame.nil is the empty
				// stream.
				if( (results = this.m310(expr, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream ) 
				{
					env = env.adjoin((Frame)(object)results.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}

		#region Actions
		public Flowable  m310(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		#endregion Actions

		#region Separators
		public Flowable  z1309(Environment env, Globals globals)
		{
			// These two calls run only for their effects. forceAllSolutions drains each stream
			// before the result is built, with z1245 handled first and z115 second.
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.z1245).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.z113).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.z115).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m32 is applied to a list holding the value of m26. That result is consed onto a list
			// holding z193, and m16 is applied to the two-element list.
			return env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m16).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m32).apply(env.lookupVariable(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxxx.z193.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		#endregion Separators

		public Flowable  m308(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the check means the functor is not m30, which fails the match with the
			// empty stream.
			if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m30)) != null ) 
				return this.z1307(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable  z1307(Compound exp, Frame cframe, Environment env, Globals globals)
		{			
			// With one or three arguments the match fails with the empty stream and no binding is
			// made.
			if( exp.Length() == 2 ) 
			{
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.m26, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(com_ms_win32_OPENFILENAME_I_lpstrDefExtPkg.xxxx.z127, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		#endregion Functions
	}
}
