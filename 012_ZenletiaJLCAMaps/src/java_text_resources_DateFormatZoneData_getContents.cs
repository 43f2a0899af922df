/*
 * Acts as a callable closure that matches its arguments against xxxx.z150945 and tries three case
 * rules, in order, on the head of the bound value. Rule 1 takes an xxxx.m50960 expression that
 * wraps one xxxx.z150971 expression with two arguments. It binds those arguments to xxxx.m50968
 * and xxxx.z150957 and returns the value of xxxx.z150961. Rule 2 takes an xxxx.m50976 expression
 * with no arguments and calls the value of xxxx.z150977 with an empty argument list. Rule 3's
 * matcher returns its frame unchanged and yields Compound.nil. Globals.FALSE results only when no
 * rule succeeds.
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
    
    public class java_text_resources_DateFormatZoneData_getContents : ClosureAtom		{
		
		
		public java_text_resources_DateFormatZoneData_getContents(Environment env) : 
				base(env)			{
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			localEnv = MUtils.mmpat(((Pattern)(xxxx.z150945)), args, env);
			return (z150967(localEnv, globals));
		}
		
		public Flowable z150967(Environment env, Globals globals)
		{
			Sexp expOfParts = env.lookupVariable(((Sexp)(xxxx.z150945))).getHead();
			Flowable cFrame;
			Frame frame = PairFrame.nil;
			
			//Case Rule 1
			if ((cFrame = z150973(expOfParts, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				return (env.lookupVariable(((Sexp)(((Sexp)(xxxx.z150961))))));
			}
			//Case Rule 2
			if ((cFrame = z150975(expOfParts, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				// The call passes Compound.nil as the argument list and null for exp.
				return (env.lookupVariable(((Sexp)(((Sexp)(xxxx.z150977))))).apply(((Compound)(Compound.nil)), null, globals));
			}
			//Case Rule 3
			if ((cFrame = m50978(expOfParts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				return (Compound.nil);
			}
			return (Globals.FALSE);
		}
		
		public Flowable m50978(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable z150975(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m50976)))) != null)
			return (m50974(((Compound)(exp)).cdr, cframe, env, globals));
			return (KStream.theEmptyStream);
		}
		
		public Flowable m50974(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty tail matches, so an xxxx.m50976 expression with nothing after its head
			// succeeds and one with any argument fails.
			if ((exp == Compound.nil))
			return (cframe);
			return (KStream.theEmptyStream);
		}
		
		public Flowable z150973(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m50960)))) != null)
			return (m50972(((Compound)(exp)).cdr, cframe, env, globals));
			return (KStream.theEmptyStream);
		}
		
		public Flowable m50972(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument is not bound directly. It is matched again as a nested
			// expression.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			return (m50970(((Sexp)(exp.car)), cframe, env, globals));
			return (KStream.theEmptyStream);
		}
		
		public Flowable m50970(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.z150971)))) != null)
			return (z150969(((Compound)(exp)).cdr, cframe, env, globals));
			return (KStream.theEmptyStream);
		}
		
		public Flowable z150969(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length is taken on the nested expression's cdr. For an inner (h p q), the cdr (p
			// q) has length 2, so p is bound to xxxx.m50968 and q to xxxx.z150957. Any other count
			// fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(((Sexp)(xxxx.m50968)), ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(((Sexp)(xxxx.z150957)), ((Flowable)(exp.car))));
				exp = exp.cdr;
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
    }
}
