// Stand-in for the Windows Runtime Bluetooth LE API (Windows.Foundation, Windows.Devices.Bluetooth,
// Windows.Security.Cryptography, Windows.Storage) that the BLE page calls. That API exists only on
// Windows 10; here it holds only the types and members that AppForm calls. The devices in range and
// the charger behind them are in ChargerDevice.cs.
using System;
using System.Collections.Generic;
using System.Threading;

using Charger_IOT_Tools.Stubs;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;

namespace Windows.Foundation
{
    public enum AsyncStatus { Started, Completed, Canceled, Error }

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperation<TResult>
    {
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        TResult GetResults();
    }

    /// <summary>An operation that has finished: its handler is called with Completed on the caller's context.</summary>
    internal class FinishedOperation<TResult> : IAsyncOperation<TResult>
    {
        readonly TResult result;
        AsyncOperationCompletedHandler<TResult> completed;

        public FinishedOperation(TResult result)
        {
            this.result = result;
        }

        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get { return completed; }
            set
            {
                completed = value;
                // Each assignment posts the handler again with Completed. The real WinRT operation
                // lets Completed be set only once and may run the handler on another thread.
                Dispatch.Raise(SynchronizationContext.Current, () => value(this, AsyncStatus.Completed));
            }
        }

        public TResult GetResults()
        {
            return result;
        }
    }

    internal static class Dispatch
    {
        /// <summary>Runs an event on the given context (the caller's UI thread), else on the thread pool.</summary>
        public static void Raise(SynchronizationContext context, Action action)
        {
            if (context != null) context.Post(state => action(), null);
            else ThreadPool.QueueUserWorkItem(state => action());
        }
    }
}

namespace Windows.Devices.Bluetooth
{
    using Windows.Foundation;

    public class BluetoothLEDevice
    {
        readonly ChargerDevice charger;
        GattDeviceServicesResult services;

        BluetoothLEDevice(ChargerDevice charger)
        {
            this.charger = charger;
        }

        /// <summary>The device listed with that address, or null.</summary>
        public static IAsyncOperation<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
        {
            BluetoothLEDevice device = null;
            foreach (ChargerDevice.Listing listing in ChargerDevice.InRange())
            {
                if (listing.Address == bluetoothAddress) device = new BluetoothLEDevice(new ChargerDevice());
            }
            return new FinishedOperation<BluetoothLEDevice>(device);
        }

        public IAsyncOperation<GattDeviceServicesResult> GetGattServicesAsync()
        {
            if (services == null)
            {
                GattCharacteristic notify = new GattCharacteristic(0xFFF4, GattCharacteristicProperties.Notify, charger, null);
                // The stub always gives the one service FFF0 with FFF1 to FFF4, built once per
                // device object, unlike the real call, which reads the services from the device.
                services = new GattDeviceServicesResult(new GattDeviceService(0xFFF0, new GattCharacteristic[] {
                    new GattCharacteristic(0xFFF1, GattCharacteristicProperties.Read, charger, notify),
                    new GattCharacteristic(0xFFF2, GattCharacteristicProperties.Write, charger, notify),
                    new GattCharacteristic(0xFFF3, GattCharacteristicProperties.WriteWithoutResponse, charger, notify),
                    notify }));
            }
            return new FinishedOperation<GattDeviceServicesResult>(services);
        }
    }
}

namespace Windows.Devices.Bluetooth.Advertisement
{
    using Windows.Foundation;

    public enum BluetoothLEScanningMode { Passive, Active }

    public class BluetoothSignalStrengthFilter
    {
        public short InRangeThresholdInDBm { get; set; }
        public short OutOfRangeThresholdInDBm { get; set; }
        public TimeSpan OutOfRangeTimeout { get; set; }
        public TimeSpan SamplingInterval { get; set; }
    }

    public class BluetoothLEAdvertisement
    {
        public string LocalName { get; internal set; }
    }

    public class BluetoothLEAdvertisementReceivedEventArgs
    {
        public short RawSignalStrengthInDBm { get; internal set; }
        public ulong BluetoothAddress { get; internal set; }
        public BluetoothLEAdvertisement Advertisement { get; internal set; }
    }

    /// <summary>Advertises each listed device in range about once a second while it runs.</summary>
    public class BluetoothLEAdvertisementWatcher
    {
        Timer timer;

        public BluetoothLEAdvertisementWatcher()
        {
            SignalStrengthFilter = new BluetoothSignalStrengthFilter();
        }

        public BluetoothLEScanningMode ScanningMode { get; set; }
        public BluetoothSignalStrengthFilter SignalStrengthFilter { get; set; }
        public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

        public void Start()
        {
            Stop();
            SynchronizationContext context = SynchronizationContext.Current;
            Timer started = null;
            // Each second the stub rereads BLE_STUB_DEVICES and posts Received to the starting
            // thread's context. Only InRangeThresholdInDBm is applied, and ScanningMode and the
            // other filter settings are ignored. The real watcher raises Received on a background
            // thread.
            started = new Timer(state =>
            {
                foreach (ChargerDevice.Listing listing in ChargerDevice.InRange())
                {
                    if (listing.Rssi < SignalStrengthFilter.InRangeThresholdInDBm) continue;
                    BluetoothLEAdvertisementReceivedEventArgs args = new BluetoothLEAdvertisementReceivedEventArgs
                    {
                        RawSignalStrengthInDBm = listing.Rssi,
                        BluetoothAddress = listing.Address,
                        Advertisement = new BluetoothLEAdvertisement { LocalName = listing.Name }
                    };
                    Dispatch.Raise(context, () =>
                    {
                        if (timer == started && Received != null) Received(this, args);
                    });
                }
            });
            timer = started;
            timer.Change(0, 1000);
        }

        public void Stop()
        {
            if (timer != null) timer.Dispose();
            timer = null;
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    using Windows.Foundation;

    [Flags]
    public enum GattCharacteristicProperties : uint
    {
        None = 0,
        Read = 0x02,
        WriteWithoutResponse = 0x04,
        Write = 0x08,
        Notify = 0x10,
        Indicate = 0x20,
    }

    public enum GattCommunicationStatus { Success, Unreachable, ProtocolError }

    public enum GattWriteOption { WriteWithResponse, WriteWithoutResponse }

    public enum GattClientCharacteristicConfigurationDescriptorValue { None, Notify, Indicate }

    public class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; internal set; }
    }

    public class GattDeviceServicesResult
    {
        internal GattDeviceServicesResult(params GattDeviceService[] services)
        {
            Services = services;
        }

        public IReadOnlyList<GattDeviceService> Services { get; private set; }
    }

    public class GattCharacteristicsResult
    {
        internal GattCharacteristicsResult(GattCharacteristic[] characteristics)
        {
            Characteristics = characteristics;
        }

        public IReadOnlyList<GattCharacteristic> Characteristics { get; private set; }
    }

    public class GattDeviceService
    {
        readonly GattCharacteristic[] characteristics;

        internal GattDeviceService(ushort shortUuid, GattCharacteristic[] characteristics)
        {
            Uuid = ShortUuid.ToGuid(shortUuid);
            this.characteristics = characteristics;
        }

        public Guid Uuid { get; private set; }

        public IAsyncOperation<GattCharacteristicsResult> GetCharacteristicsAsync()
        {
            return new FinishedOperation<GattCharacteristicsResult>(new GattCharacteristicsResult(characteristics));
        }
    }

    public class GattCharacteristic
    {
        readonly ChargerDevice charger;
        readonly GattCharacteristic answers;
        bool notifying;

        internal GattCharacteristic(ushort shortUuid, GattCharacteristicProperties properties, ChargerDevice charger, GattCharacteristic answers)
        {
            Uuid = ShortUuid.ToGuid(shortUuid);
            CharacteristicProperties = properties;
            this.charger = charger;
            this.answers = answers;
        }

        public Guid Uuid { get; private set; }
        public GattCharacteristicProperties CharacteristicProperties { get; private set; }
        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            // Any value but None turns notifying on for any characteristic, even one without
            // Notify, and Success always comes back. The real call writes the descriptor on the
            // device.
            notifying = clientCharacteristicConfigurationDescriptorValue != GattClientCharacteristicConfigurationDescriptorValue.None;
            return new FinishedOperation<GattCommunicationStatus>(GattCommunicationStatus.Success);
        }

        /// <summary>The charger takes the frame, if this characteristic has the write option; its answer, if any, comes on the Notify characteristic.</summary>
        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value, GattWriteOption writeOption)
        {
            GattCharacteristicProperties write = writeOption == GattWriteOption.WriteWithResponse ? GattCharacteristicProperties.Write : GattCharacteristicProperties.WriteWithoutResponse;
            if ((CharacteristicProperties & write) == GattCharacteristicProperties.None)
            {
                return new FinishedOperation<GattCommunicationStatus>(GattCommunicationStatus.ProtocolError);
            }
            byte[] answer = charger.Take(((ByteBuffer)value).Bytes);
            if (answer != null && answers != null && answers.notifying)
            {
                GattValueChangedEventArgs args = new GattValueChangedEventArgs { CharacteristicValue = new ByteBuffer(answer) };
                // The answer is posted to the writing thread's context rather than raised from the
                // device on a background thread. Only a ByteBuffer, as CreateFromByteArray makes,
                // is accepted as the written value.
                Dispatch.Raise(SynchronizationContext.Current, () =>
                {
                    if (answers.ValueChanged != null) answers.ValueChanged(answers, args);
                });
            }
            return new FinishedOperation<GattCommunicationStatus>(GattCommunicationStatus.Success);
        }
    }

    internal static class ShortUuid
    {
        /// <summary>A 16-bit UUID on the Bluetooth base UUID.</summary>
        public static Guid ToGuid(ushort shortUuid)
        {
            return new Guid(shortUuid, 0x0000, 0x1000, 0x80, 0x00, 0x00, 0x80, 0x5F, 0x9B, 0x34, 0xFB);
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
    }

    internal class ByteBuffer : IBuffer
    {
        public ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes { get; private set; }
    }
}

namespace Windows.Storage.FileProperties
{
}

namespace Windows.Security.Cryptography
{
    using Windows.Storage.Streams;

    public static class CryptographicBuffer
    {
        public static IBuffer CreateFromByteArray(byte[] value)
        {
            return new ByteBuffer((byte[])value.Clone());
        }

        public static void CopyToByteArray(IBuffer buffer, out byte[] value)
        {
            value = (byte[])((ByteBuffer)buffer).Bytes.Clone();
        }
    }
}
