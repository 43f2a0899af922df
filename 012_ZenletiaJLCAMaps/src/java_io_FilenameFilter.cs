/*
 * A callable closure. Its apply method binds the argument list under m20458 in a new environment
 * and passes that environment to the dispatch method. The dispatch method takes the head of that
 * binding and tries two matchers in order, starting each from PairFrame.nil. A match means a
 * result other than KStream.theEmptyStream, and its frame is adjoined to the environment. The
 * first clause returns the value bound to z120507, the second returns Compound.nil, and the result
 * is Globals.FALSE when neither matches.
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
	
	public class java_io_FilenameFilter : ClosureAtom
	{
		public java_io_FilenameFilter(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv;
			// The dispatch method reads its input back from this new environment, not from args
			// directly.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
			return java_io_FilenameFilter_FilenameFilter__accept_m3( newenv, globals );
		}
		public Flowable java_io_FilenameFilter_FilenameFilter__accept_m3(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp java_io_FilenameFilter_FilenameFilter__accept_m2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe;
			// The failure test is a reference comparison, so m4 takes precedence and m5 is
			// consulted only when m4 yields the empty stream itself.
			if((System.Object)(newframe = java_io_FilenameFilter_FilenameFilter__accept_m4( java_io_FilenameFilter_FilenameFilter__accept_m2,PairFrame.nil,env,globals))!=(System.Object)(KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)newframe.getHead());
				// Returns the variable's bound value as is, without applying it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
				}
			else if((System.Object)(newframe = java_io_FilenameFilter_FilenameFilter__accept_m5( java_io_FilenameFilter_FilenameFilter__accept_m2,PairFrame.nil,env,globals))!=(System.Object)(KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)newframe.getHead());
				return Compound.nil;
				}
			else return Globals.FALSE;
			}
		public Flowable java_io_FilenameFilter_FilenameFilter__accept_m5(Sexp expr, Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		/// <summary>
		/// Accepts any expression by returning the starting frame unchanged.
		/// </summary>
		public Flowable java_io_FilenameFilter_FilenameFilter__accept_m4(Sexp expr, Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
		}
	}
