/*
 * Applies this closure by dispatching on closureid. Each of the four cases evaluates args against
 * env into a stream of frames. When exp is not Symbols.z143575, the first frame is adjoined to env
 * and one result is built. When exp is that symbol, every frame is flatmapped through a
 * GenericInternalFunction that carries globals. An empty frame stream falls through to the shared
 * handling after the switch.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	
	#region Motente declarations
	public partial class ClosureDispatchAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable stream4 = null;
		Flowable stream2 = null;
		// If closureid is not 0 to 3, stream2 stays null, so the empty-stream branch is skipped
		// and null is returned.
		switch (closureid)
		{
			case 0:
				stream2 = EvaluateConjunctList(args, env, globals);
				if (stream2 != KStream.theEmptyStream)
				{
					if (exp != Symbols.z143575)
					{
						// Only the head frame is used in this mode, and any later frames in
						// stream2 are not read.
						stream4 = ComposeResultStream(env.adjoin((Frame)stream2.getHead()), globals);
					}
					else
					{
						// Each case passes this instance and a different integer (3, 6, 25, 46) to
						// GenericInternalFunction, with globals as the only captured argument.
						stream4 = stream2.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				
				break;
			
			case 1:
				stream2 = EvaluateMatchList(args, env, globals);
				if (stream2 != KStream.theEmptyStream)
				{
					if (exp != Symbols.z143575)
					{
						stream4 = ReturnFunction(env.adjoin((Frame)stream2.getHead()), globals);
					}
					else
					{
						stream4 = stream2.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				
				break;
			
			case 2:
				stream2 = m44232(args, env, globals);
				if (stream2 != KStream.theEmptyStream)
				{
					if (exp != Symbols.z143575)
					{
						stream4 = m44136(env.adjoin((Frame)stream2.getHead()), globals);
					}
					else
					{
						stream4 = stream2.flatmap(new GenericInternalFunction(this, 25, new object[] { globals }));
					}
				}
				
				break;
			
			case 3:
				stream2 = Match(args, env, globals);
				if (stream2 != KStream.theEmptyStream)
				{
					if (exp != Symbols.z143575)
					{
						stream4 = BuildExpansion(env.adjoin((Frame)stream2.getHead()), globals);
					}
					else
					{
						stream4 = stream2.flatmap(new GenericInternalFunction(this, 46, new object[] { globals }));
					}
				}
				
				break;
		}
		
		// With no frames, the z143575 mode yields the empty stream, a symbol exp is returned
		// unchanged, and any other exp throws.
		if (stream2 == KStream.theEmptyStream)
		{
			if (exp == Symbols.z143575)
			{
				stream4 = KStream.theEmptyStream;
			}
			else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					stream4 = exp;
				}
				else
				{
					// A null exp gets a fixed message because exp.ToString() cannot be called on
					// null.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null)?"Out of the language":exp.ToString()));
				}
			
		}
		
		return stream4;
	}
	}
	#endregion
}
