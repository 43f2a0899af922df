/*
 * Acts as a callable closure: it matches its arguments against the pattern xxxx.z150945, takes the
 * head of the value bound to that pattern, and picks a result by trying case rules in order. Each
 * rule's matcher returns a frame on success or KStream.theEmptyStream on failure. The first match
 * extends the environment with its frame and decides the result, and Globals.FALSE is returned
 * when no rule matches.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq;
	using Pattern = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    
    public class java_text_resources_DateFormatZoneData : ClosureAtom		{
		
		
		public java_text_resources_DateFormatZoneData(Environment env) : 
				base(env)			{
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// The match layers the pattern's bindings over the closure's captured env, and the
			// dispatcher reads the bound value back from this local environment.
			localEnv = MUtils.mmpat(((Pattern)(xxxx.z150945)), args, env);
			return (z150947(localEnv, globals));
		}
		
		public Flowable z150947(Environment env, Globals globals)
		{
			Sexp expOfParts = env.lookupVariable(((Sexp)(xxxx.z150945))).getHead();
			Flowable cFrame;
			Frame frame = PairFrame.nil;
			
			//Case Rule 1
			if ((cFrame = m50948(expOfParts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				// Rule 1's matcher binds nothing and returns the frame it was given, so the result
				// comes from applying the value of xxxx.z150949 to the list built from
				// xxxxx.m50950.
				return (env.lookupVariable(((Sexp)(((Sexp)(xxxx.z150949))))).apply(((Sexp)(xxxxx.m50950)).cross(Compound.consFunc, Compound.nil), null, globals));
			}
			//Case Rule 2
			if ((cFrame = z150951(expOfParts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				return (Compound.nil);
			}
			return (Globals.FALSE);
		}
		
		public Flowable z150951(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable m50948(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
    }
}
