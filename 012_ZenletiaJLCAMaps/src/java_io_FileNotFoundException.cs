/*
 * A callable closure. Its apply method binds the incoming argument list under the symbol m20458 in
 * a new environment and hands that environment to the dispatch method. The dispatch method reads
 * the head of that binding and tries two clause matchers in order, each starting from
 * PairFrame.nil. The first matcher whose result is not the shared empty stream wins, and its frame
 * is adjoined to the environment. The first clause applies the function bound to m20462, the
 * second yields Compound.nil, and if neither matches the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	
	public class java_io_FileNotFoundException : ClosureAtom
	{
		public java_io_FileNotFoundException(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv;
			// mmpat builds the environment on top of the closure's own env; the dispatch method
			// looks up m20458 in it again to reach the argument.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return java_io_FileNotFoundException_FileNotFoundException_m30( newenv, globals );
		}
		public Flowable java_io_FileNotFoundException_FileNotFoundException_m30(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp java_io_FileNotFoundException_FileNotFoundException_m2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe;
			// The match test compares references against KStream.theEmptyStream, so only that
			// exact object counts as a failed match. m32 is tried before m34, so its clause takes
			// precedence.
			if((System.Object)(newframe = java_io_FileNotFoundException_FileNotFoundException_m32( java_io_FileNotFoundException_FileNotFoundException_m2,PairFrame.nil,env,globals))!=(System.Object)(KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)newframe.getHead());
				// The function is applied with a null expression to the list made by crossing
				// z123125 with consFunc, seeded with Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z123125).cross((InternalFunction)Compound.consFunc,  (Flowable)Compound.nil),(Flowable)null, globals); 
				}
			else if((System.Object)(newframe = java_io_FileNotFoundException_FileNotFoundException_m34( java_io_FileNotFoundException_FileNotFoundException_m2,PairFrame.nil,env,globals))!=(System.Object)(KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)newframe.getHead());
				return Compound.nil;
				}
			else return Globals.FALSE;
			}
		public Flowable java_io_FileNotFoundException_FileNotFoundException_m34(Sexp expr, Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Returns the incoming frame unchanged for any input, so whether its clause fires depends
		/// only on that frame not being the empty stream.
		/// </summary>
		public Flowable java_io_FileNotFoundException_FileNotFoundException_m32(Sexp expr, Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		}
	}
