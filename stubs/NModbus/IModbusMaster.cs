// Stand-in for the NModbus package (not served here): only the members Rentator.Modbus calls.
namespace NModbus
{
    /// <summary>
    /// Modbus master: each call is one request to the slave at slaveAddress and waits for its reply.
    /// </summary>
    public interface IModbusMaster
    {
        ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
    }
}
