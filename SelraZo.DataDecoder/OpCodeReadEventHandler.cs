/*
 * Handler signature for the decoder's OpCode read start and end events.
 */
namespace SelraZo.DataDecoder {
	public delegate void OpCodeReadEventHandler(object sender, OpCodeReadEventArgs args);
}
